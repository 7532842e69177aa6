/*
 * Runs a timed repair while an object tagged Player is in the trigger. Two seconds after entry,
 * wait starts the walk animation, shows the panel and the current bike's particles, and sets
 * Constant.time to false. Six seconds later, wait2 refills the health bar and hides the point.
 * Then, 2.25 s after that, wait1 hides the fader and panel and restores Constant.time. The ikwari
 * flag limits the repair effects to the first run.
 */
using UnityEngine;

public class RepairPoint : MonoBehaviour
{

    public GameObject[] Garage_Particles;
    public GameObject Repair_Point;
    public GameObject Screen_Fader;
    public GameObject Panel;
    public GameObject Man;
    public bool ikwari = true;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            Invoke("wait", 2);
        }

       
    }

    public void OnTriggerExit()
    {
        Constant.time = true;
        // Only the pending wait is cancelled; once wait has run, wait2 and wait1 still follow on
        // schedule.
        CancelInvoke("wait");
    }
    public void wait()
    {
        if (ikwari)
        {
            FindObjectOfType<AnimationController>().Walk();
            Garage_Particles[Constant.bikeIndex].SetActive(true);
            Panel.SetActive(true);
            Constant.time = false;
           
        }
        Invoke("wait2", 6);
    }

    public void wait2()
    {
        if (ikwari)
        {
            Debug.Log("REPAIR++++++++++++++++++++++++++++++++++++++++++++++++++++++++++");
            FindObjectOfType<GamePlayUIController>().healthh.fillAmount = 1f;
            Garage_Particles[Constant.bikeIndex].SetActive(false);
            Man.SetActive(false);
            Screen_Fader.SetActive(true);
            Screen_Fader.SetActive(true);
            Repair_Point.SetActive(false);
            ikwari = false;
        }
        Invoke("wait1", 2.25f);
    }

    public void wait1()
    {
        Screen_Fader.SetActive(false);
        Panel.SetActive(false);
        Constant.time = true;
    }
}
