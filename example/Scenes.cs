/*
 * Builds the scenes in code: Register maps each scene name to a builder that Engine.Load runs with
 * building on, and each builder creates components through SceneBuilder, filling their fields in
 * the callback before Load wakes them. Since SetActive makes no callbacks during a build and Load
 * wakes only active objects, an object switched off in a builder keeps its scripts unwoken.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's three scenes, built from its components. Creation order is the order of Awake and Start.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Engine.LoadScene accepts only names registered here; any other name logs an error and the
    /// current scene stays.
    /// </summary>
    public const string Gameplay = "SmallCity (Touch) 1";

    public static void Register()
    {
        Engine.AddScene("Splash", Splash);
        Engine.AddScene("MainMenu", MainMenu);
        Engine.AddScene(Gameplay, SmallCity);
    }

    static void Splash()
    {
        new SceneBuilder().Add<splashs>("Splash");
    }

    static void MainMenu()
    {
        var s = new SceneBuilder("MainMenuBike", "upperbar", "MainMenuPlayButton", "RateUsButton", "MoreAppsButton",
            "Store", "Option", "logo", "removeAds", "restore", "BikeSelection.bikes0", "AccetptButton", "OkButton", "Booster_Panel", "RemoveAds");
        s.Add<Constant>("Constant");
        s.Add<_DataManager>("DataManager");
        s.Add<AudioManager>("AudioManager");
        s.Add<AudioSource>("SoundManager");
        s.Add<_SoundManager>("SoundManager");
        s.Add<_GameManager>("GameManager");
        s.Add<GDRPPopupCallbacks>("GDRPPopup", g => g.menuBikes = s.Obj("MenuBikes"));
        // One price per bike, the first free.
        s.Add<BikeSelectionUI>("BikeSelection", b => b.price = new[] { 0, 500, 1000, 1500, 2000 });
        s.Add<Animation>("MainCamera");
        // Animation is added to MainCamera first so the callback's GetComponent finds it.
        s.Add<CameraController>("MainCamera", c => c.anim = c.GetComponent<Animation>());
        s.Add<BikeRotation>("MainMenuBike");
        s.Add<upperbar>("upperbar", u =>
        {
            u.Bike2 = s.Obj("BikeLock2"); u.Price2 = s.Obj("Bike2Price");
            u.Bike3 = s.Obj("BikeLock3"); u.Price3 = s.Obj("Bike3Price");
            u.Bike4 = s.Obj("BikeLock4"); u.Price4 = s.Obj("Bike4Price");
            u.Bike5 = s.Obj("BikeLock5"); u.Price5 = s.Obj("Bike5Price");
        });
        s.Add<LevelSelectionUIController>("LevelSelection");
        // Eleven levelstarts, LevelStars0 to LevelStars10, fill obj in order.
        LevelsController levels = s.Add<LevelsController>("LevelsController", l =>
            l.obj = Enumerable.Range(0, 11).Select(i => s.Add<levelstarts>("LevelStars" + i)).ToArray());
        // Every level starts locked; both arrays need at least eleven entries.
        for (int i = 0; i < 11; i++)
        {
            levels.LevelSelectionButton[i].interactable = false;
            levels.Lock[i].SetActive(true);
        }
        string[] skus = { InAppPurchases.SKU_PURCHASE_CONSUMABLE_COINS_500, InAppPurchases.SKU_PURCHASE_CONSUMABLE_COINS_1500,
            InAppPurchases.SKU_PURCHASE_CONSUMABLE_COINS_2500, InAppPurchases.SKU_PURCHASE_NONCONSUMABLE_COINS_REMOVEADS };
        // The first three SKUs are consumable and the last is not; each title is the text after
        // the SKU's last dot, or the whole SKU if it has none.
        s.Add<InAppPurchases>("InAppPurchases", p => p.In_App_items = skus.Select((sku, i) => new InAppItem
        {
            id = i,
            Type = i < 3 ? InAppItem.IAP_Type.Consumable : InAppItem.IAP_Type.Non_Consumable,
            IAP_ID = sku,
            IAP_Title = sku.Substring(sku.LastIndexOf('.') + 1)
        }).ToArray());
        BonusPanel_ViewPresenter panel = s.Add<BonusPanel_ViewPresenter>("BonusPanel", p => p._bonusButtonList =
            Enumerable.Range(0, 5).Select(i => BonusButton(s, p.transform, i)).ToArray());
        s.Add<DailyBonusManager>("DailyBonus", m =>
        {
            m._useDailyBonus = true;
            // Day i pays 100 times (i + 1): day 2 gives 300 coins.
            m._dailyBonuses = Enumerable.Range(0, 5).Select(i => new BonusItem { _useBonus = true, _dayForBonus = (eDay)i, _coinsReward = 100 * (i + 1) }).ToArray();
            m.GetComponent<DailyBonus>().BonusPanel = panel;
            m.GetComponent<DailyBonus>()._bonusPanelObject = panel.gameObject;
        });
        // The panel and the bonus buttons parented under it are therefore left unwoken by Load.
        panel.gameObject.SetActive(false);
        s.Add<Store_ViewPresenter>("BoosterStore");
        // Each Store_Item is named after its value and costs 100 times (value + 1), so value 2
        // costs 300; each callback keeps its own type because a foreach variable is fresh per
        // iteration.
        foreach (StoreItemType type in System.Enum.GetValues(typeof(StoreItemType)))
            s.Add<Store_Item>(type.ToString(), item => { item._type = type; item.price = 100 * ((int)type + 1); });
    }

    /// <summary>
    /// Builds a non-interactable Button under the panel with a "Day n" Text under it, and returns
    /// the BonusButton added under the button's name.
    /// </summary>
    static BonusButton BonusButton(SceneBuilder s, Transform panel, int i)
    {
        Button button = s.Add<Button>("BonusButton" + i, b => b.interactable = false);
        button.transform.SetParent(panel);
        s.Add<Text>("BonusButton" + i + "Text", t => t.text = "Day " + (i + 1)).transform.SetParent(button.transform);
        return s.Add<BonusButton>("BonusButton" + i);
    }

    static void SmallCity()
    {
        var s = new SceneBuilder("timerHide", "Healthhhhh", "NextButton", "Replay", "Repair_Point", "Man", "BikeSounds");
        s.Add<Constant>("Constant");
        s.Add<AudioManager>("AudioManager");
        // The Bike's collider is tagged Player; Program's enter and exit commands pass the
        // BikeControl's Collider as the other party.
        s.Add<Collider>("Bike", c => c.tag = "Player");
        s.Add<BikeSounds>("Bike");
        BikeControl bike = s.Add<BikeControl>("Bike", b => b.sounds = s.Obj("BikeSounds"));
        s.Add<GameController>("GameController", g => g.bikeContsroll = bike);
        s.Add<GamePlayUIController>("GamePlayUI", g =>
        {
            g.bikeSounds = bike.GetComponent<BikeSounds>();
            g.LevelFailPanel = s.Obj("FailPanel");
        }).Refueling.fillAmount = 0f;
        s.Add<CameraAnimationManager>("CameraAnimation");
        s.Add<LevelsManager>("LevelsManager");
        s.Add<CollisionDetector>("Traffic");
        s.Add<RepairPoint>("Garage");
        s.Add<Animator>("Mechanic");
        AnimationController mechanic = s.Add<AnimationController>("Mechanic");
        // Mechanic targets are spaced 2 apart on x at z 10, so target 1 sits at (2, 0, 10).
        for (int i = 0; i < mechanic.Target.Length; i++)
            mechanic.Target[i].position = new Vector3(2f * i, 0f, 10f);
        s.Add<Image>("FadeImage");
        s.Add<TransitionAlpha>("FadeImage");
        s.Add<Text>("ColorText");
        s.Add<TransitionColor>("ColorText", t => t.to = Color.red);
        s.Add<TransitionMove>("MovePanel", t => t.to = new Vector2(100f, 0f));
        s.Add<SelfDestroyScript>("Sparks");
    }
}
