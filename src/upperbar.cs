/*
 * Shows the coin balance kept in PlayerPrefs under CoinsController, seeding 1000 the first time,
 * and drives the bike purchase popup. The price of the bike selected in BikeSelectionUI is checked
 * when Buy is pressed and again on yes. A confirmed purchase deducts the price, refreshes the
 * display through Start and hides that bike's buy controls.
 */
using UnityEngine;
using UnityEngine.UI;

public class upperbar : MonoBehaviour
{
    public Text coins;
    public GameObject buyPopup;
    public GameObject Error;

    public GameObject Bike2;
    public GameObject Buy2;
    public GameObject Price2;

    public GameObject Bike3;
    public GameObject Buy3;
    public GameObject Price3;

    public GameObject Bike4;
    public GameObject Buy4;
    public GameObject Price4;

    public GameObject Bike5;
    public GameObject Buy5;
    public GameObject Price5;

    public GameObject MenuBikes;


    void Start()
    {
        if (!PlayerPrefs.HasKey("CoinsController"))
        {
            PlayerPrefs.SetInt("CoinsController", 1000);
        }
        Constant.coins = PlayerPrefs.GetInt("CoinsController");
        coins.text = Constant.coins.ToString();

    }

    private void Update()
    {
        // Re-read every frame, so changes to the stored coins made elsewhere appear on the label.
        Constant.coins = PlayerPrefs.GetInt("CoinsController");
        coins.text = Constant.coins.ToString();
        
       
    }
    public void buyButtonClicked()
    {
        // The bike menu is hidden in both branches; no brings it back after either the error or
        // the popup.
        MenuBikes.SetActive(false);
        if (Constant.coins >= FindObjectOfType<BikeSelectionUI>().price[BikeSelectionUI.bikeNumber])
        {
            MenuBikes.SetActive(false);
            buyPopup.SetActive(true);
        }
        else
        {
            Error.SetActive(true);
        }
    }

    public void no()
    {
        MenuBikes.SetActive(true);
        Error.SetActive(false);
        buyPopup.SetActive(false);
    }

    public void yes()
    {
        MenuBikes.SetActive(true);
        if (Constant.coins >= FindObjectOfType<BikeSelectionUI>().price[BikeSelectionUI.bikeNumber])
        {
            // Deducts from the stored value; for example, 1000 coins and a price of 300 leave 700.
            PlayerPrefs.SetInt("CoinsController", PlayerPrefs.GetInt("CoinsController") - FindObjectOfType<BikeSelectionUI>().price[BikeSelectionUI.bikeNumber]);
            // Calling Start reloads Constant.coins and the label at once; the key now exists, so
            // the 1000 seed is skipped.
            Start();
            // A bikeNumber of 1 to 4 maps to Bike2 to Bike5; each branch saves an ownership flag
            // under that name and resets the selection UI.
            if (BikeSelectionUI.bikeNumber == 1)
            {
                Buy2.SetActive(false);
                Price2.SetActive(false);
                Bike2.SetActive(false);
                buyPopup.SetActive(false);
                PlayerPrefs.SetInt("Bike2",1);
                FindObjectOfType<BikeSelectionUI>().Reset();
            }
            if (BikeSelectionUI.bikeNumber == 2)
            {
                Buy3.SetActive(false);
                Price3.SetActive(false);
                Bike3.SetActive(false);
                buyPopup.SetActive(false);
                PlayerPrefs.SetInt("Bike3",1);
                FindObjectOfType<BikeSelectionUI>().Reset();
            }
            if (BikeSelectionUI.bikeNumber == 3)
            {
                Buy4.SetActive(false);
                Price4.SetActive(false);
                Bike4.SetActive(false);
                buyPopup.SetActive(false);
                PlayerPrefs.SetInt("Bike4",1);
                FindObjectOfType<BikeSelectionUI>().Reset();
            }
            if (BikeSelectionUI.bikeNumber == 4)
            {
                Buy5.SetActive(false);
                Price5.SetActive(false);
                Bike5.SetActive(false);
                buyPopup.SetActive(false);
                PlayerPrefs.SetInt("Bike5",1);
                FindObjectOfType<BikeSelectionUI>().Reset();
            }
        }
    }
}
