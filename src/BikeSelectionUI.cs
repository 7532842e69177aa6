/*
 * Drives a Unity bike-selection screen. Arrow buttons step a shared index through two matching
 * arrays, one of bike models and one of specification panels. For every bike after the first, it
 * shows or hides a lock, a price and a buy button according to flags read from PlayerPrefs. Each
 * step also copies the index into Constant.bikeIndex. Back restores the main-menu widgets and Play
 * opens the level-selection image. Reset rereads the flags, which NextBike and PreviousBike use
 * only through the cached fields.
 */
using UnityEngine;
using UnitySampleAssets.CrossPlatformInput;
public class BikeSelectionUI : MonoBehaviour {

  /// <summary>
  /// Static, so the selected index is shared by every instance and is not cleared when the scene
  /// reloads; it indexes both bikes and bikesSpecifications, which must line up entry for entry.
  /// </summary>
  public static  int bikeNumber = 0;
  public GameObject MainMenuPlayButton;
  public GameObject BikeSelectionNextButton;
  public GameObject RateUsButton;
  public GameObject MoreAppsButton;
  public GameObject BackButton;
  public GameObject ForwardArrow;
  public GameObject BackwardArrow;
  public GameObject LevelSelectionImage;
  public GameObject Store;
  public GameObject Option;
  /// <summary>
  /// Entry 0 is the first bike, which has no lock; each later entry n pairs with the "Bike{n+1}"
  /// flag and the BikeLock, Buy and Price objects of the same number.
  /// </summary>
  public GameObject[] bikes;
  public GameObject[] bikesSpecifications;
  public GameObject BikeLock2;
  public GameObject BikeLock3;
  public GameObject BikeLock4;
  public GameObject BikeLock5;
  public GameObject Buy2;
  public GameObject Buy3;
  public GameObject Buy4;
  public GameObject Buy5;
  public GameObject Bike2Price;
  public GameObject Bike3Price;
  public GameObject Bike4Price;
  public GameObject Bike5Price;
  public GameObject MainMenuBike;
  public GameObject BGimage;
  public int[] price;
  public GameObject upperbar;
  /// <summary>
  /// Cached from PlayerPrefs, where GetInt returns 0 for a missing key; 0 makes the navigation
  /// methods show this bike's lock, price and buy button, and any other value hides them.
  /// </summary>
  public int bike2Lock;
  public int bike3Lock;
  public int bike4Lock;
  public int bike5Lock;
  public GameObject logo;
  public GameObject removeAds;
  public GameObject restore;

  /// <summary>
  /// Turns on the panel for whatever bikeNumber was left at, so an index kept from an earlier visit
  /// gets its matching panel.
  /// </summary>
  void Start(){
    bikesSpecifications[bikeNumber].SetActive(true);
    bike2Lock=PlayerPrefs.GetInt("Bike2");
    bike3Lock=PlayerPrefs.GetInt("Bike3");
    bike4Lock=PlayerPrefs.GetInt("Bike4");
    bike5Lock=PlayerPrefs.GetInt("Bike5");

    GameAnalyticsSDK.GameAnalytics.NewDesignEvent("Bike Selection");

  }
  /// <summary>
  /// Same four reads as Start; call it after any Bike2 to Bike5 key changes, or the overlays keep
  /// the old state. Unity also calls a MonoBehaviour method with this name in the editor.
  /// </summary>
  public void Reset() {
    bike2Lock=PlayerPrefs.GetInt("Bike2");
    bike3Lock=PlayerPrefs.GetInt("Bike3");
    bike4Lock=PlayerPrefs.GetInt("Bike4");
    bike5Lock=PlayerPrefs.GetInt("Bike5");
  }
  /// <summary>
  /// Awake runs before Start, so the backward arrow starts hidden, since the first bike has nothing
  /// before it.
  /// </summary>
  void Awake(){
    BackwardArrow.SetActive(false);
  }

  /// <summary>
  /// Restores the main-menu widgets and hides every overlay plus the current panel; bikeNumber is
  /// left as it is, so reopening selection resumes on the same bike.
  /// </summary>
  public void Back(){
    removeAds.SetActive(true);
    restore.SetActive(true);
    logo.SetActive(true);
    Constant.exit = true;
    AudioManager.instance.PlayButtonSound();
    BGimage.SetActive(false);
    upperbar.SetActive(true);
    // FindObjectOfType returns the first active instance or null, so both calls need a
    // CameraController and a BikeRotation in the scene.
    FindObjectOfType<CameraController>().cameraReverseAnimation();
    FindObjectOfType<BikeRotation>().enabled = true;
    BackButton.SetActive(false);
    MainMenuPlayButton.SetActive(true);
    BikeSelectionNextButton.SetActive(false);
    RateUsButton.SetActive(true);
    MoreAppsButton.SetActive(true);
    ForwardArrow.SetActive(false);
    BackwardArrow.SetActive(false);
    Store.SetActive(true);
    Option.SetActive(true);
    Buy2.SetActive(false);
    Buy3.SetActive(false);
    Buy4.SetActive(false);
    Buy5.SetActive(false);
    BikeLock2.SetActive(false);
    BikeLock3.SetActive(false);
    BikeLock4.SetActive(false);
    BikeLock5.SetActive(false);
    Bike2Price.SetActive(false);
    Bike3Price.SetActive(false);
    Bike4Price.SetActive(false);
    Bike5Price.SetActive(false);
    bikesSpecifications[bikeNumber].SetActive (false);
  }

  /// <summary>
  /// Only toggles visibility; the bike index and flags are untouched.
  /// </summary>
  public void Play(){
    AudioManager.instance.PlayButtonSound();
    MainMenuBike.SetActive(false);
    upperbar.SetActive(false);
   
    LevelSelectionImage.SetActive(true);
  }

  public void NextBike(){
     
    AudioManager.instance.PlayButtonSound();
    BackwardArrow.SetActive(true);
    // Post-increment stores the old index before bikeNumber rises, and the next line raises the
    // copy too, so both end equal: from 0, bikeIndex goes 0 then 1 and bikeNumber becomes 1.
    Constant.bikeIndex = bikeNumber++;
    Constant.bikeIndex++;
    // Shows the new model and panel and hides the previous pair; reaching index 4 hides the
    // forward arrow, which makes it the last bike reachable by the arrows.
    if(bikeNumber<5){
      
      bikes[bikeNumber].SetActive(true);
      bikesSpecifications [bikeNumber].SetActive (true);
      bikesSpecifications [bikeNumber - 1].SetActive (false);
      bikes[bikeNumber-1].SetActive(false);
      if(bikeNumber==4){
        bikesSpecifications [bikeNumber].SetActive (true);
        ForwardArrow.SetActive(false);
        bikes[bikeNumber].SetActive(true);
      }
    } else{
      bikesSpecifications [bikeNumber].SetActive (true);
      bikes[bikeNumber].SetActive(true);
    }

    // Index n checks the flag for bike n+1 and clears the overlays of bike n, the one just left.
    // Example: moving from 1 to 2 with bike3Lock 0 hides Bike2Price and Buy2 and shows Bike3Price,
    // BikeLock3 and Buy3.
    if(bikeNumber==1){
      if(bike2Lock == 0){
        Bike3Price.SetActive(false);
        Bike2Price.SetActive(true);
        BikeLock2.SetActive(true);
        Buy2.SetActive(true);
        BikeLock3.SetActive(false);
        Buy3.SetActive(false);
      }
      
      else{
        Bike3Price.SetActive(false);
        Bike2Price.SetActive(false);
        BikeLock2.SetActive(false);
        BikeLock3.SetActive(false);
        Buy2.SetActive(false);
        Buy3.SetActive(false);
      }
    }
    else if(bikeNumber==2)
    {
      if(bike3Lock == 0){
        Bike2Price.SetActive(false);
        Bike3Price.SetActive(true);
        Buy2.SetActive(false);
        BikeLock3.SetActive(true);
        BikeLock2.SetActive(false);
        Buy3.SetActive(true);
      }
       else{
        Bike2Price.SetActive(false);
        Buy2.SetActive(false);
        Bike3Price.SetActive(false);
        BikeLock3.SetActive(false);
        BikeLock2.SetActive(false);
        Buy3.SetActive(false);
      }
    }
    else if(bikeNumber == 3)
    {
      if(bike4Lock == 0){
        Bike3Price.SetActive(false);
        Bike4Price.SetActive(true);
        Buy3.SetActive(false);
        BikeLock4.SetActive(true);
        BikeLock3.SetActive(false);
        Buy4.SetActive(true);
      }
       else{
        Bike3Price.SetActive(false);
        Buy3.SetActive(false);
        Bike3Price.SetActive(false);
        BikeLock4.SetActive(false);
        BikeLock3.SetActive(false);
        Buy4.SetActive(false);
      }
    } else if(bikeNumber == 4)
    {
      // Index 4 is the last bike, so this branch hides bike 4's overlays and shows bike 5's when
      // it is locked.
      if(bike5Lock == 0){
        Bike4Price.SetActive(false);
        Bike5Price.SetActive(true);
        Buy4.SetActive(false);
        BikeLock5.SetActive(true);
        BikeLock4.SetActive(false);
        Buy5.SetActive(true);
      }
       else{
        Bike4Price.SetActive(false);
        Buy4.SetActive(false);
        Bike4Price.SetActive(false);
        BikeLock5.SetActive(false);
        BikeLock4.SetActive(false);
        Buy5.SetActive(false);
      }
    }
  }

  /// <summary>
  /// Mirror of NextBike: the post-decrement and the extra decrement leave bikeIndex equal to the
  /// new bikeNumber, so going back from 2 gives 1.
  /// </summary>
  public void PreviousBike(){
    AudioManager.instance.PlayButtonSound();
    ForwardArrow.SetActive(true);
    Constant.bikeIndex = bikeNumber--;
    Constant.bikeIndex--;
    // Swaps the current pair for the next-higher one; at index 0 it also hides the backward arrow
    // and clears the bike 2 and bike 3 prices.
    if(bikeNumber>-1){
      bikesSpecifications [bikeNumber].SetActive (true);
      bikesSpecifications [bikeNumber + 1].SetActive (false);
      bikes[bikeNumber].SetActive(true);
      bikes[bikeNumber+1].SetActive(false);

      if(bikeNumber == 0){
        bikesSpecifications [bikeNumber].SetActive (true);
        BackwardArrow.SetActive(false);
        bikes[bikeNumber].SetActive(true);

        Bike2Price.SetActive(false);
        Bike3Price.SetActive(false);
      }

    }

    // Activates the current model and panel again after the guarded block.
    bikesSpecifications [bikeNumber].SetActive (true);
    bikes[bikeNumber].SetActive(true);

    // The first bike has no lock, so the overlays of bikes 2 and 3 are cleared.
    if(bikeNumber == 0){
      BikeLock2.SetActive(false);
      BikeLock3.SetActive(false);
      Buy3.SetActive(false);
      Buy2.SetActive(false);
      Bike3Price.SetActive(false);
      Bike2Price.SetActive(false);

    }


    // Here index n checks bike n+1 but clears bike n+2, the one just left; when the bike is
    // already unlocked, every overlay of bikes 2 to 5 is hidden. Example: moving from 3 to 2 with
    // bike3Lock 0 hides Bike4Price, Buy4 and BikeLock4 and shows bike 3's.
    if(bikeNumber==1){
      if(bike2Lock == 0){
        Bike3Price.SetActive(false);
        Bike2Price.SetActive(true);
        BikeLock2.SetActive(true);
        Buy2.SetActive(true);
        BikeLock3.SetActive(false);
        Buy3.SetActive(false);
      }
      else{
        Buy5.SetActive(false);
        Buy4.SetActive(false);
        Buy3.SetActive(false);
        Buy2.SetActive(false);
        Bike5Price.SetActive(false);
        Bike4Price.SetActive(false);
        Bike3Price.SetActive(false);
        Bike2Price.SetActive(false);
        BikeLock4.SetActive(false);
        BikeLock5.SetActive(false);
        BikeLock3.SetActive(false);
        BikeLock2.SetActive(false);

      }
    }
    else if(bikeNumber==2)
    {
      if(bike3Lock == 0){
        Bike4Price.SetActive(false);
        Bike3Price.SetActive(true);
        Buy4.SetActive(false);
        BikeLock3.SetActive(true);
        BikeLock4.SetActive(false);
        Buy3.SetActive(true);
      }
      else{
        Buy5.SetActive(false);
        Buy4.SetActive(false);
        Buy3.SetActive(false);
        Buy2.SetActive(false);
        Bike5Price.SetActive(false);
        Bike4Price.SetActive(false);
        Bike3Price.SetActive(false);
        Bike2Price.SetActive(false);
        BikeLock4.SetActive(false);
        BikeLock5.SetActive(false);
        BikeLock3.SetActive(false);
        BikeLock2.SetActive(false);
      }
    }
    else if(bikeNumber == 3)
    {
      if(bike4Lock == 0){
        Bike5Price.SetActive(false);
        Bike4Price.SetActive(true);
        Buy5.SetActive(false);
        BikeLock4.SetActive(true);
        BikeLock5.SetActive(false);
        Buy4.SetActive(true);
      }
      else{
        Buy5.SetActive(false);
        Buy4.SetActive(false);
        Buy3.SetActive(false);
        Buy2.SetActive(false);
        Bike5Price.SetActive(false);
        Bike4Price.SetActive(false);
        Bike3Price.SetActive(false);
        Bike2Price.SetActive(false);
        BikeLock4.SetActive(false);
        BikeLock5.SetActive(false);
        BikeLock3.SetActive(false);
        BikeLock2.SetActive(false);
      }
    } else if(bikeNumber == 4)
    {
      if(bike5Lock == 0){
        Bike5Price.SetActive(false);
        Bike4Price.SetActive(false);
        Buy5.SetActive(false);
        BikeLock4.SetActive(false);
        BikeLock5.SetActive(false);
        Buy4.SetActive(false);
      }
      else{
        Buy5.SetActive(false);
        Buy4.SetActive(false);
        Buy3.SetActive(false);
        Buy2.SetActive(false);
        Bike5Price.SetActive(false);
        Bike4Price.SetActive(false);
        Bike3Price.SetActive(false);
        Bike2Price.SetActive(false);
        BikeLock4.SetActive(false);
        BikeLock5.SetActive(false);
        BikeLock3.SetActive(false);
        BikeLock2.SetActive(false);
      }
    }

  }
}
