using UnityEngine;

public class GDRPPopupCallbacks : MonoBehaviour
{
	public GameObject AccetptButton;
	public GameObject AfterAccetpt;
	public GameObject OkButton;
	public GameObject AfterOk;
	public GameObject menuBikes;

	public void Start()
	{
		// Seeds the flag with 0 only when it is absent, so a stored 1 from an earlier OK click
		// survives restarts.
		if(!PlayerPrefs.HasKey("GDRPEnable")){
			PlayerPrefs.SetInt("GDRPEnable", 0);
		}
	}
	public void OnPrivacyButtonClicked() {
		Application.OpenURL("http://www.studiogames.example/privacypolicy.htm");
	}

	public void AcceptedButtonClicked() {
		// Swaps both buttons for their follow-up objects.
		AccetptButton.SetActive(false);
		AfterAccetpt.SetActive(true);
		OkButton.SetActive(false);
		AfterOk.SetActive(true);
	}

	public void OnOkButtonClicked() {
		// The shared flag keeps ConsoliAds from being initialized twice; when it is already set,
		// this only hides the popup and saves the flag.
		if(!ConsoliAds.Instance.isconsoliAdsInstantiate)
		{
			menuBikes.SetActive(true);
			ConsoliAds.Instance.initialize(true);
			ConsoliAds.Instance.isconsoliAdsInstantiate = true;
			print("ConsoliAds Initialized");
		}
		gameObject.SetActive(false);
		PlayerPrefs.SetInt ("GDRPEnable", 1);
	}
}
