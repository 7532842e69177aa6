/*
 * Switches an Animator between idle and walking, turning toward the Target entry picked by
 * Constant.bikeIndex and, when walking, stepping toward it.
 */
using UnityEngine;

public class AnimationController : MonoBehaviour {

	private Animator anim;
	public Transform[] Target;
	public float Speed = 0.3f;

	void Start () 
	{
		anim = GetComponent<Animator>();
		anim.SetBool("Idle",true);
	}
	
	
	void Update ()
	{
	}
	
	public void Idle()
	{
		transform.LookAt(Target[ Constant.bikeIndex ].position);
		anim.SetBool("Idle",true);
		anim.SetBool("Walk",false);
	}
	
	public void Walk()
	{
		transform.LookAt(Target[ Constant.bikeIndex ].position);
		// Moves at most Speed units per call and never overshoots the target, so the travel rate
		// depends on how often Walk is called.
		transform.position = Vector3.MoveTowards(transform.position, Target[ Constant.bikeIndex ].position, Speed);
		anim.SetBool("Idle",false);
		anim.SetBool("Walk",true);
	}

}
