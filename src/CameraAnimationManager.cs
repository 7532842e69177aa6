/*
 * Plays a timed intro before gameplay. Start hides the gameplay objects and shows the first camera
 * and caption. Chained Invoke calls then move through the cameras after 2.2, 3 and 2.9 seconds.
 * wait then reveals the controls that match Constant.ControlModeDecider, and flicker sets
 * Constant.time to true one second later. close skips the sequence at any point: it cancels the
 * pending calls and reveals the controls directly. The only shared state is the counter index into
 * _animationCameras and the static flags in Constant.
 */
using UnityEngine;
using UnityEngine.UI;

public class CameraAnimationManager : MonoBehaviour
{
    /// <summary>
    /// Index of the active intro camera. It moves 0, 1, 2 across the chained calls, so
    /// _animationCameras and text each need at least three entries.
    /// </summary>
    int counter = 0;

    public Text Sec1;
    public Text Sec2;
    public Text Sec3;

    public GameObject Flicker;
    public GameObject Timer;

    public GameObject a;
    public GameObject b;
    public GameObject brake;
    public GameObject c;
    public GameObject d;
    public GameObject e;
    public GameObject f;
    public GameObject g;
    public GameObject h;
    public GameObject i;
    public GameObject l;
    public GameObject m;
    public GameObject Mode;
    public GameObject Close;
    public GameObject Steer;
    public GameObject health;
    public GameObject AccelBrake;


    public GameObject[] text;

    // Cameras used in Animation
    public GameObject[] _animationCameras;

	public void Start () {
        Timer.SetActive(false);
        Constant.time = false;
        Close.SetActive(true);
        text[0].SetActive(true);
        a.SetActive(false);
        b.SetActive(false);
        c.SetActive(false);
        d.SetActive(false);
        e.SetActive(false);
        f.SetActive(false);
        g.SetActive(false);
        h.SetActive(false);
        i.SetActive(false);
        l.SetActive(false);
        m.SetActive(false);
        Mode.SetActive(false);
        Steer.SetActive(false);
        AccelBrake.SetActive(false);
        _animationCameras[counter].SetActive(true);
        // Starts the chain of delayed calls. Each step schedules the next one by name, so renaming
        // a method breaks the chain silently.
        Invoke("Change_cameras",2.2f);
	}

    void Change_cameras()
    {
        Constant.time = false;
        text[0].SetActive(false);
        text[1].SetActive(true);
        // The postfix increment turns off the current camera before the index advances. With
        // counter 0, camera 0 goes off, counter becomes 1 and camera 1 comes on.
        _animationCameras[counter++].SetActive(false);
        _animationCameras[counter].SetActive(true);
        Invoke("Change_to_final_camera",3);
    }
    public void Change_to_final_camera()
    {
        Constant.time = false;
        text[1].SetActive(false);
        text[2].SetActive(true);
        _animationCameras[counter++].SetActive(false);
        _animationCameras[counter].SetActive(true);
        Invoke("wait",2.9f);
    }

    public void wait()
    {
        brake.SetActive(true);
        Constant.time = false;
        Sec3.text=string.Empty ;
        // counter is 2 here, so this turns off the last intro camera and the scene view is left to
        // other cameras.
        _animationCameras[counter].SetActive(false);
        a.SetActive(true);
        b.SetActive(true);

        // The control mode picks the extra objects: 0 shows d and e, 1 shows Steer and 2 shows
        // AccelBrake. Any other value adds none of them.
        if (Constant.ControlModeDecider == 0)
        {
            d.SetActive(true);
            e.SetActive(true);
        }
        if (Constant.ControlModeDecider == 1)
        {
            Steer.SetActive(true);
           
        }
        if (Constant.ControlModeDecider == 2)
        {
            AccelBrake.SetActive(true);
            b.SetActive(true);
        }
        g.SetActive(true);
        h.SetActive(true);
        i.SetActive(true);
        l.SetActive(true);
        m.SetActive(true); 
        Mode.SetActive(true);
        Close.SetActive(false);
        Flicker.SetActive(true);
        // The Timer shows only for levels 4 through 9 inclusive. The non-short-circuit & gives the
        // same result as && for these bools.
        if ((Constant.levelControllerVar >= 4) & (Constant.levelControllerVar <= 9))
        {
            Timer.SetActive(true);
        }
        if (Constant.time1)
        {
            health.SetActive(true);
        }
        else
        {
            health.SetActive(false);
        }

        // Constant.time stays false for one more second while Flicker is visible.
        Invoke("flicker",1f);
    }
    public void flicker()
    {
        Constant.time = true;
        Flicker.SetActive(false);

    }

    public void close()
    {
        if ((Constant.levelControllerVar >= 4) & (Constant.levelControllerVar <= 9))
        {
            Timer.SetActive(true);

        }
        brake.SetActive(true);
        // Clears every pending Invoke on this component, so the intro chain cannot resume and
        // reactivate cameras or UI after the skip.
        CancelInvoke();
        // Turns off the first three cameras whatever counter is, because the skip can happen at
        // any step.
        for (int k = 0; k < 3; k++)
        {
            _animationCameras[k].SetActive(false);
        }
        Sec3.text= string.Empty ;
        Sec2.text= string.Empty ;
        Sec1.text= string.Empty ;
        Close.SetActive(false);
        a.SetActive(true);
        b.SetActive(true);
        if (Constant.ControlModeDecider == 0)
        {
            d.SetActive(true);
            e.SetActive(true);
        }
        if (Constant.ControlModeDecider == 1)
        {
            Steer.SetActive(true);

        }
        if (Constant.ControlModeDecider == 2)
        {
            AccelBrake.SetActive(true);
            b.SetActive(false);
        }
        g.SetActive(true);
        h.SetActive(true);
        i.SetActive(true);
        l.SetActive(true);
        m.SetActive(true); 
        Mode.SetActive(true);
        if (Constant.time1)
        {
            health.SetActive(true);
        }
        else
        {
            health.SetActive(false);
        }
        // Level 10 starts its background and all other sounds only on this skip path.
        if(Constant.levelControllerVar==10)
        {
            AudioManager.instance.PlayBgSound();
            AudioManager.instance.PlayAllSounds();
        }
    }
}
