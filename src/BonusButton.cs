/*
 * Caches the Button and its first child's Text at Awake so the bonus panel can enable and relabel
 * them.
 */
using UnityEngine;
using UnityEngine.UI;
public class BonusButton : MonoBehaviour {
    [HideInInspector]
	public int _bonusId;
	[HideInInspector]
	public Button _bonusButton;
	[HideInInspector]
	public Text _bonusText;
	void Awake() {
		_bonusButton = GetComponent<Button> ();
		_bonusText = transform.GetChild (0).GetComponent<Text> ();
    }
	void Start()
    {
	
	}
	
}
