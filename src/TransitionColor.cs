 /*
  * Tweens the full color of the Image, SpriteRenderer or Text on the same object from from to to,
  * easing all four channels with the same curve. The start method sets parameters, time and
  * direction, and startTransition begins at once or after the delay. Update advances and applies
  * the color until an end is reached, where Once, Loop or PingPong decides what follows. With
  * oneTime set, the component removes itself after its first completion.
  */
 using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using TransitionName;

public class TransitionColor : BaseTween {
	
	public Color from = Color.white;
	public Color to = Color.white;
	public float duration = 1f;
	public float delay;
	public bool runOnStart = true;
	public bool oneTime = true;
	
	public TweenType type;
	public EaseType easing;
	public UnityEvent completeAction;
	
	public TransitionParams[] transitionParams;
	
	private bool isRunning_;
	private Image image_;
	private SpriteRenderer spRend_;
	private Text text_;
	private float t_;
	private int dir_ = 1;
	private Color temp_;
	private TransitionParams currentParam_;

	/// <summary>
	/// Image wins over SpriteRenderer, which wins over Text; one of the three must be present for
	/// reads and writes to work.
	/// </summary>
	private Color target {
		get {
			if (image_)
				return image_.color;
			else if (spRend_)
				return spRend_.color;
			else
				return text_.color;
		}
		set {
			if (image_)
				image_.color = value;
			else if (spRend_)
				spRend_.color = value;
			else
				text_.color = value;
		}
	}
	
	void Awake(){
		image_ = GetComponent<Image>();
		spRend_ = GetComponent<SpriteRenderer>();
		text_ = GetComponent<Text>();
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
		
		// In reverse runs dir_ is -1, so t_ counts down from duration toward 0.
		t_+= Time.deltaTime * dir_;
		
		// With linear easing from white to black, duration 2 and t_ 0.5, each of r, g and b
		// becomes -1 * 0.5 / 2 + 1 = 0.75.
		temp_.r = Easing.changeValue(from.r, to.r, t_, currentParam_.duration, currentParam_.easing);
		temp_.g = Easing.changeValue(from.g, to.g, t_, currentParam_.duration, currentParam_.easing);
		temp_.b = Easing.changeValue(from.b, to.b, t_, currentParam_.duration, currentParam_.easing);
		temp_.a = Easing.changeValue(from.a, to.a, t_, currentParam_.duration, currentParam_.easing);
		target = temp_;
		
		if( dir_ == 1 &&  t_>=currentParam_.duration || dir_ == -1 && t_<=0  ){ // completed
			
			target = dir_ == 1 ? to : from;
			
			switch (type) {
			case TweenType.Once:
				isRunning_ = false;
				completeAction.Invoke();
				// RemoveAllListeners clears only listeners added from code, so those fire for one
				// completion while listeners set in the Inspector remain.
				completeAction.RemoveAllListeners();
				break;
			case TweenType.Loop:
				t_ = dir_ == 1 ? 0f : currentParam_.duration;
				target = dir_ == 1 ? from : to;
				completeAction.Invoke();
				break;
			case TweenType.PingPong:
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
			currentParam_.delay = 0;
			isRunning_ = true;	
		}else{
			Invoke("delayStart", currentParam_.delay);
		}
	}

	public void start(bool forward = true , int trIndex = -1){
		if(trIndex == -1 || trIndex >= transitionParams.Length){
			currentParam_ = new TransitionParams();
			currentParam_.duration = duration;
			currentParam_.delay = delay;
			currentParam_.easing = easing;
		}else{
			currentParam_ = transitionParams[trIndex];
		}
		t_ = forward ? 0f : currentParam_.duration;
		dir_ = forward ? 1 : -1;

		startTransition();
	}

	public void resetColorToBegining(){
		target = from;
	}

	public void resetColorToEnd(){
		target = to;
	}

}
