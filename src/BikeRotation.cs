using UnityEngine;

/// <summary>
/// Turns the menu bike about the vertical axis while enabled.
/// </summary>
public class BikeRotation : MonoBehaviour
{
    public float speed = 20f;

    void Update()
    {
        transform.Rotate(0f, speed * Time.deltaTime, 0f);
    }
}
