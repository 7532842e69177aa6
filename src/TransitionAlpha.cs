/*
 * Fades the alpha of the Image, SpriteRenderer, Text or CanvasGroup on the same object. The start,
 * playForward and playReverse methods choose the parameters, set time and direction, and hand off
 * to startTransition, which begins at once or after the delay through Invoke. Update then advances
 * the time each frame and writes the eased alpha. At either end it snaps to the end value and
 * applies the Once, Loop or PingPong rule. With oneTime set, the component removes itself after
 * its first completion, whatever the TweenType.
 */
using UnityEngine;
using TransitionName;
using UnityEngine.UI;
using UnityEngine.Events;

public class TransitionAlpha : BaseTween {

	public float from = 1f;
	public float to;
	public float duration = 1f;
	public float delay;
	public bool runOnStart = true;
	public bool oneTime = true;
	public bool useDelayInLoop;

	public TweenType type;
	public EaseType easing;
	public UnityEvent completeAction;

	public TransitionParams[] transitionParams;

	private bool isRunning_;
	private Image image_;
	private SpriteRenderer spRend_;
	private Text text_;
	private CanvasGroup canvasGroup_;
	private float t_;
	private int dir_ = 1;
	private Color temp_;
	private TransitionParams currentParam_;

	/// <summary>
	/// Uses the first present of Image, SpriteRenderer, Text, then CanvasGroup. For a CanvasGroup
	/// the getter returns black with the group's alpha and the setter writes only alpha, so one of
	/// the four components must exist.
	/// </summary>
	private Color target {
		get {
			if (image_)
				return image_.color;
			else if (spRend_)
				return spRend_.color;
			else if (text_)
				return text_.color;
			else
				return new Color(0, 0, 0, canvasGroup_.alpha);
		}
		set {
			if (image_)
				image_.color = value;
			else if (spRend_)
				spRend_.color = value;
			else if (text_)
				text_.color = value;
			else
				canvasGroup_.alpha = value.a;
		}
	}
	
	void Awake(){
		image_ = GetComponent<Image>();
		text_ = GetComponent<Text>();
		spRend_ = GetComponent<SpriteRenderer>();
		canvasGroup_ = GetComponent<CanvasGroup>();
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
	
	void Update(){
		if(!isRunning_)
			return;

		t_+= Time.deltaTime * dir_;

		temp_ = target; 

        temp_.a = Easing.changeValue(from, to, t_, currentParam_.duration, currentParam_.easing);
		target = temp_;

		// Time can overshoot on the last frame, for example duration 1 and t_ 1.02, so the alpha
		// is then set exactly to the end value.
		if( dir_ == 1 && t_>=currentParam_.duration || dir_ == -1 && t_<=0 ){ // completed

			temp_ = target;
			temp_.a = dir_ == 1 ? to : from;
			target = temp_;

			switch (type) {
			case TweenType.Once:
				isRunning_ = false;
				completeAction.Invoke();
				completeAction.RemoveAllListeners();
				break;
			case TweenType.Loop:
				t_ = dir_ == 1 ? 0f : currentParam_.duration;

				temp_ = target; 
				temp_.a = dir_ == 1 ? from : to;
				target = temp_;

				completeAction.Invoke();
				// Stopping and calling startTransition again makes the delay apply before every
				// repeat.
				if (useDelayInLoop) {
					isRunning_ = false;
					startTransition ();
				}
				break;
			case TweenType.PingPong:
				t_ = dir_ == 1 ? currentParam_.duration : 0f;
				dir_ *= -1;
				completeAction.Invoke ();
				if (useDelayInLoop) {
					isRunning_ = false;
					startTransition ();
				}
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
		if(trIndex == -1 || trIndex >= transitionParams.Length){
			currentParam_ = new TransitionParams();
			currentParam_.duration = duration;
			currentParam_.delay = delay;
			currentParam_.easing = easing;
		}else{
			// The array entry itself is used, so startTransition's clamp of a negative delay to 0
			// is written back into it.
			currentParam_ = transitionParams[trIndex];
		}

		t_ = forward ? 0 : currentParam_.duration;
		dir_ = forward ? 1 : -1;

		startTransition();
	}

	public void resetAlphaToBegin(){
		temp_ = target; 
		temp_.a = from;
		target = temp_;
	}

	public void resetAlphaToEnd(){
		temp_ = target; 
		temp_.a = to;
		target = temp_;
	}

}
