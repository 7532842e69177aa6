using UnityEngine;

/**
* Easing equations
*
* Usage:
* Easing.QuadEaseIn(currentTime, startValue, finishValue - startValue, duration)
* Easing.QuadEaseIn(currentTime, startValue, changeOfValue, duration)
* 
* t: current time in the tween - a second parameter, ie. in seconds (or whatever is the unit for duration)
* b: beginning value (float) - the value whent the time is equal to zero
* c: change in value (float) - c - b = the value reached at the end of the tween (duration)
* d: duration (float) - time difference between begin and end time (t2 - t1)
*/
public static class Easing
{
	/// <summary>
	/// c is the total change, e.g. from 2 to 10 gives c = 8. Ease types not listed return 0, not
	/// from. d must be non-zero, or t / d becomes infinite or NaN.
	/// </summary>
	public static float changeValue(float from, float to, float t, float d, EaseType type){
		float c = to - from;
		switch (type) {
			case EaseType.Linear:
				return Linear (t, from, c, d);
			case EaseType.EaseInQuad:
				return EaseInQuad (t, from, c, d);
			case EaseType.EaseOutQuad:
				return EaseOutQuad (t, from, c, d);
			default:
				return 0f;
		}
	}
	public static Vector2 changeVector2(Vector2 from, Vector2 to, float t, float d, EaseType type){
		float xC = to.x - from.x;
		float yC = to.y - from.y;
		float x;
		float y;

		switch (type) {
		case EaseType.Linear:
			x = Linear (t, from.x, xC, d);
			y = Linear (t, from.y, yC, d);
			break;
		case EaseType.EaseInQuad:
			x = EaseInQuad (t, from.x, xC, d);
			y = EaseInQuad (t, from.y, yC, d);
			break;
		case EaseType.EaseOutQuad:
			x = EaseOutQuad (t, from.x, xC, d);
			y = EaseOutQuad (t, from.y, yC, d);
			break;
		default:
			x = 0f;
			y = 0f;
			break;
		}

		return new Vector2 (x, y);
	}

	public static Vector3 changeVector3(Vector3 from, Vector3 to, float t, float d, EaseType type){
		float xC = to.x - from.x;
		float yC = to.y - from.y;
		float zC = to.z - from.z;
		float x;
		float y;
		float z;

		switch (type) {
		case EaseType.Linear:
			x = Linear (t, from.x, xC, d);
			y = Linear (t, from.y, yC, d);
			z = Linear (t, from.z, zC, d);
			break;
		case EaseType.EaseInQuad:
			x = EaseInQuad (t, from.x, xC, d);
			y = EaseInQuad (t, from.y, yC, d);
			z = EaseInQuad (t, from.z, zC, d);
			break;
		case EaseType.EaseOutQuad:
			x = EaseOutQuad (t, from.x, xC, d);
			y = EaseOutQuad (t, from.y, yC, d);
			z = EaseOutQuad (t, from.z, zC, d);
			break;
		default:
			x = 0f;
			y = 0f;
			z = 0f;
			break;
		}
		return new Vector3 (x, y, z);
	}

    /// <summary>
    /// Example: t = 0.5, d = 1, b = 0, c = 10 gives 5. A t outside 0..d extrapolates past either
    /// end.
    /// </summary>
    public static float Linear(float t, float b, float c, float d)
    {
        return c * t / d + b;
    }

    /**
	 * Easing equation function for a quadratic (t^2) easing in: 
	 * accelerating from zero velocity.
	 *
	 * @param t		Current time in seconds.
	 * @param b		Starting value.
	 * @param c		Change in value.
	 * @param d		Duration of animation.
	 * @return		The correct value.
	 */
    public static float EaseInQuad(float t, float b, float c, float d)
    {
        // t is rescaled to 0..1 first. At t / d = 0.5 with c = 10 this gives 2.5.
        return c * (t /= d) * t + b;
    }

    /**
	 * Easing equation function for a quadratic (t^2) easing out: 
	 * decelerating to zero velocity.
	 *
	 * @param t		Current time in seconds.
	 * @param b		Starting value.
	 * @param c		Change in value.
	 * @param d		Duration of animation.
	 * @return		The correct value.
	 */
    public static float EaseOutQuad(float t, float b, float c, float d)
    {
        // Mirror of EaseInQuad. At t / d = 0.5 with c = 10 this gives 7.5, and the rate of change
        // reaches zero at t = d.
        return -c * (t /= d) * (t - 2) + b;
    }
}
