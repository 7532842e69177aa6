/*
 * Handles a trigger hit by a Player-tagged collider. It clears Constant.SuccessandFail, plays a
 * rate-limited crash sound and, 1.5 seconds later, fails the level unless the level is 10.
 */
using UnityEngine;
using UnityEngine.UI;

public class CollisionDetector : MonoBehaviour
{

    public  Text Collisiontext;
    
	void Start ()
    {
        
    }

	void Update ()
    {
     
    }
    
    public bool  OneTime = true;
    public void ResetOneTime()
    {
        OneTime = true; 
    }
    public void OnTriggerEnter(Collider Col)
	{
		if(Col.gameObject.tag =="Player")
		{
            Constant.SuccessandFail = false;
			// Each Player entry schedules its own wait, so several entries within 1.5 seconds
			// queue several fail calls.
			Invoke("wait",1.5f);
            // OneTime limits the crash sound to once per two seconds; ResetOneTime() re-arms it.
            if (OneTime)
            {
                AudioManager.instance.PlayCollisionSound();
                OneTime = false;
                Invoke("ResetOneTime", 2f);
            }
		}
	}

    public void OnTriggerExit()
    {
    }
 
 	public void wait ()
	{
        // On level 10 a collision only plays the sound and clears SuccessandFail; the level does
        // not fail.
        if (Constant.levelControllerVar == 10)
        {
            
            
        }
        else
        {
            FindObjectOfType<GameController>().LeveFailFunc();
            Constant.time = false;
        }
    }
}
