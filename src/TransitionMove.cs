 /*
  * Moves a RectTransform's anchoredPosition from from to to with the chosen easing. The start,
  * playForward and playReverse methods set parameters, time and direction, and startTransition
  * begins at once or after the delay. Update advances t_ and writes the eased position. At either
  * end it snaps to that end and applies Once, Loop or PingPong, then removes the component if
  * oneTime is set.
  */
 using UnityEngine;
using UnityEngine.Events;
using TransitionName;

[RequireComponent(typeof(RectTransform))]
public class TransitionMove : BaseTween {
	
	public Vector2 from;
	public Vector2 to;
	public float duration = 1f;
	public float delay;
	public bool runOnStart = true;
	public bool oneTime = true;
	
	public TweenType type;
	public EaseType easing;
	public UnityEvent completeAction;

	public TransitionParams[] transitionParams;
	
	private bool isRunning_;
	private RectTransform rectTransform_;
	private float t_;
	private int dir_ = 1;
	private TransitionParams currentParam_;
		
	void Awake(){
		rectTransform_ = GetComponent<RectTransform>();
	}
	
	void Start(){
		if(runOnStart){
			currentParam_ = new TransitionParams();
			currentParam_.duration = duration;
			currentParam_.delay = delay;
			currentParam_.easing = easing;
			startTransition();

		}
	}
	
	void Update() {
		if(!isRunning_)
			return;
		
		t_+= Time.deltaTime * dir_;
		
		// Both axes share t_ and the easing; for example, linear from (0,0) to (100,50) at half
		// the duration gives (50,25).
		rectTransform_.anchoredPosition = Easing.changeVector2(from, to, t_, currentParam_.duration, currentParam_.easing);
		
		if( dir_ == 1 && t_>=currentParam_.duration || dir_ == -1 && t_<=0 ){ // completed
		
			rectTransform_.anchoredPosition = dir_ == 1 ? to : from;
			
			switch (type) {
			case TweenType.Once:
				isRunning_ = false;

				// The listeners are removed even when one throws; the exception goes on to the engine.
				try 
				{
					completeAction.Invoke();
				} 
				finally 
				{
					completeAction.RemoveAllListeners();
				}
				break;

			case TweenType.Loop:
				// Loop restarts in the same direction, jumping back to the start position before
				// the next frame's step.
				t_ = dir_ == 1 ? 0f : currentParam_.duration;
				rectTransform_.anchoredPosition = dir_ == 1 ? from : to;
				completeAction.Invoke();
				break;
			case TweenType.PingPong:
				// PingPong clamps t_ to the end just reached and reverses direction, so the next
				// run retraces the path.
				t_ = dir_ == 1 ? currentParam_.duration : 0f;
				dir_ *= -1;
				completeAction.Invoke();
				break;
			default:
				// do nothing
				break;
			}
			
			if(oneTime){
				Destroy(this);
			}
		}
	}

	void delayStart(){
		isRunning_ = true;
	}
	
	void startTransition(){
		if(currentParam_.delay<=0){
			currentParam_.delay = 0f;
			isRunning_ = true;	
		}else{
			Invoke("delayStart", currentParam_.delay);
		}
	}


	public void playForward(){
		start(true);
	}
	
	public void playReverse(){
		start(false);
	}

	public void start(bool forward = true , int trIndex = -1){
		// An index of -1, or one past the array end, falls back to the inline duration, delay and
		// easing fields.
		if(trIndex == -1 || trIndex >= transitionParams.Length){
			currentParam_ = new TransitionParams();
			currentParam_.duration = duration;
			currentParam_.delay = delay;
			currentParam_.easing = easing;
		}else{
			currentParam_ = transitionParams[trIndex];
		}
		t_ = forward ? 0 : currentParam_.duration;
		dir_ = forward ? 1 : -1;
		
		startTransition();
	}

	public void resetPositionToBegin(){
		rectTransform_.anchoredPosition = from;
	}

	public void resetPositionToEnd(){
		rectTransform_.anchoredPosition = to;
	}
}
