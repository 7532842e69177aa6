using UnityEngine;

public class SelfDestroyScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Removes the whole GameObject 3 seconds after it starts, not just this script.
        Destroy(gameObject, 3f);
    }
}
