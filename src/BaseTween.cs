/*
 * Empty MonoBehaviour base shared by the TransitionAlpha, TransitionColor and TransitionMove
 * tweens.
 */
using UnityEngine;

public class BaseTween : MonoBehaviour {

}
