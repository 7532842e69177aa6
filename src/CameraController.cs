/*
 * Plays the field-of-view clips on the attached Animation component, either forward or by name as
 * the reverse clip.
 */
using UnityEngine;

public class CameraController : MonoBehaviour
{
    public Animation anim;

	void Start ()
    {
        anim = GetComponent<Animation>();
    }
    private void Update()
    {
    }

    public void cameraAnimation()
    {
        anim.Play("FiledOfView");
    }

    public void cameraReverseAnimation()
    {
        anim.Play("FiledOfView 1");
    }
}
