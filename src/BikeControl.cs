using UnityEngine;

/// <summary>
/// The bike. sound is set when the level starts and ends; sounds holds the bike's engine sounds.
/// </summary>
public class BikeControl : MonoBehaviour
{
    public static bool sound;
    public GameObject sounds;
}
