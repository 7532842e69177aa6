using UnityEngine;

/// <summary>
/// The stars of one level button in level selection.
/// </summary>
public class levelstarts : MonoBehaviour
{
    public GameObject[] Star;
}
