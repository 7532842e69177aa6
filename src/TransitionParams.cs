/*
 * Duration, delay and easing for one run, editable as Inspector array entries.
 */
using UnityEngine;

[System.Serializable]
public class TransitionParams {
    public float duration;
    public float delay;
    public EaseType easing;
}
