/*
 * Drives the splash and main menu scenes through the GameTest helpers, checking the consent popup,
 * bike carousel, coin shop and level selection. PlayerPrefs values are set before the menu loads
 * so that it reads them. Time advances with Engine.Run, and ad and link calls are checked by
 * counting their messages with Count.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    /// <summary>
    /// The splash image shows within a step, and the menu scene must load after 2.9 seconds but by
    /// 3.1.
    /// </summary>
    [Fact]
    public void SplashLoadsTheMenuAfterThreeSeconds()
    {
        Engine.Load("Splash");
        Engine.Run(Engine.Step);
        Assert.True(Find<splashs>().splash.activeSelf);
        Engine.Run(2.9f);
        Assert.Equal("Splash", Engine.ActiveScene);
        Engine.Run(0.2f);
        Assert.Equal("MainMenu", Engine.ActiveScene);
    }

    /// <summary>
    /// Before any choice, "GDRPEnable" reads 0 even when asked with a default of -1, so loading the
    /// menu stores 0. Accepting swaps both button pairs, and Ok stores 1, hides the popup and shows
    /// the menu bikes. Pressing Ok again after reactivating the popup must not initialize ads a
    /// second time. The privacy button opens its policy link once.
    /// </summary>
    [Fact]
    public void ConsentPopupStoresTheChoiceAndStartsTheAdsOnce()
    {
        Menu();
        GDRPPopupCallbacks popup = Find<GDRPPopupCallbacks>();
        Assert.Equal(0, PlayerPrefs.GetInt("GDRPEnable", -1));

        popup.AcceptedButtonClicked();
        Assert.False(popup.AccetptButton.activeSelf);
        Assert.True(popup.AfterAccetpt.activeSelf);
        Assert.False(popup.OkButton.activeSelf);
        Assert.True(popup.AfterOk.activeSelf);

        popup.OnOkButtonClicked();
        Assert.True(popup.menuBikes.activeSelf);
        Assert.False(popup.gameObject.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("GDRPEnable"));
        popup.gameObject.SetActive(true);
        popup.OnOkButtonClicked();
        Assert.Equal(1, Count("ConsoliAds: initialize(True)"));

        popup.OnPrivacyButtonClicked();
        Assert.Equal(1, Count("OpenURL: http://www.studiogames.example/privacypolicy.htm"));
    }

    /// <summary>
    /// Bike 0 is first and bike 4 is last. NextBike moves bikeNumber and Constant.bikeIndex
    /// together, a locked bike 2 shows its lock, price and buy button, and the arrows hide at
    /// either end. BikeRotation is disabled before Back so the test can see Back re-enable it,
    /// along with restoring the menu, playing the camera animation and hiding the carousel pieces.
    /// Play then opens level selection.
    /// </summary>
    [Fact]
    public void CarouselWalksTheBikesAndBackRestoresTheMenu()
    {
        Menu();
        BikeSelectionUI ui = Find<BikeSelectionUI>();
        ui.NextBike();
        Assert.Equal(1, BikeSelectionUI.bikeNumber);
        Assert.Equal(1, Constant.bikeIndex);
        Assert.True(ui.BikeLock2.activeSelf && ui.Bike2Price.activeSelf && ui.Buy2.activeSelf);
        Assert.True(ui.BackwardArrow.activeSelf);
        for (int i = 0; i < 3; i++)
            ui.NextBike();
        Assert.Equal(4, Constant.bikeIndex);
        Assert.False(ui.ForwardArrow.activeSelf);
        Assert.True(ui.bikes[4].activeSelf && ui.bikesSpecifications[4].activeSelf);
        Assert.False(ui.bikes[3].activeSelf || ui.bikesSpecifications[3].activeSelf);
        Assert.True(ui.BikeLock5.activeSelf && ui.Buy5.activeSelf && ui.Bike5Price.activeSelf);
        for (int i = 0; i < 4; i++)
            ui.PreviousBike();
        Assert.Equal(0, Constant.bikeIndex);
        Assert.False(ui.BackwardArrow.activeSelf);
        Assert.True(ui.ForwardArrow.activeSelf);
        Assert.False(ui.BikeLock2.activeSelf || ui.Buy2.activeSelf || ui.Bike2Price.activeSelf);

        Find<BikeRotation>().enabled = false;
        ui.Back();
        Assert.True(ui.MainMenuPlayButton.activeSelf && ui.Store.activeSelf && ui.upperbar.activeSelf);
        Assert.False(ui.BackButton.activeSelf || ui.ForwardArrow.activeSelf || ui.bikesSpecifications[0].activeSelf);
        Assert.True(Find<CameraController>().anim.IsPlaying("FiledOfView 1"));
        Assert.True(Find<BikeRotation>().enabled);

        ui.Play();
        Assert.True(ui.LevelSelectionImage.activeSelf);
        Assert.False(ui.MainMenuBike.activeSelf || ui.upperbar.activeSelf);
    }

    /// <summary>
    /// With "Bike2" stored as 1, the second bike shows no lock, price or buy overlay. Bike 3 does
    /// show them, and stepping back from it clears its overlays.
    /// </summary>
    [Fact]
    public void CarouselShowsNoOverlaysForAnUnlockedBike()
    {
        PlayerPrefs.SetInt("Bike2", 1);
        Menu();
        BikeSelectionUI ui = Find<BikeSelectionUI>();
        ui.NextBike();
        Assert.False(ui.BikeLock2.activeSelf || ui.Bike2Price.activeSelf || ui.Buy2.activeSelf);
        ui.NextBike();
        Assert.True(ui.BikeLock3.activeSelf && ui.Bike3Price.activeSelf && ui.Buy3.activeSelf);
        ui.PreviousBike();
        Assert.False(ui.BikeLock3.activeSelf || ui.Bike3Price.activeSelf || ui.Buy3.activeSelf || ui.BikeLock2.activeSelf);
    }

    /// <summary>
    /// A first menu load seeds 1000 coins, and the coin label follows a new value within one step.
    /// Buying bike 2 costs 500 (1200 to 700), stores "Bike2" as 1 and clears its overlays. Bike 3
    /// costs more than the 700 left, so its buy button shows the error instead of the popup, and no
    /// closes it without charging.
    /// </summary>
    [Fact]
    public void ShopSeedsCoinsAndSellsABikeThatTheCoinsCover()
    {
        Menu();
        upperbar bar = Find<upperbar>();
        BikeSelectionUI ui = Find<BikeSelectionUI>();
        Assert.Equal(1000, Coins);
        Assert.Equal("1000", bar.coins.text);
        Coins = 1200;
        Engine.Run(Engine.Step);
        Assert.Equal("1200", bar.coins.text);

        ui.NextBike();
        bar.buyButtonClicked();
        Assert.True(bar.buyPopup.activeSelf);
        Assert.False(bar.MenuBikes.activeSelf);
        bar.yes();
        Assert.Equal(700, Coins);
        Assert.Equal(1, PlayerPrefs.GetInt("Bike2"));
        Assert.Equal(1, ui.bike2Lock);
        Assert.False(bar.buyPopup.activeSelf || ui.BikeLock2.activeSelf || ui.Buy2.activeSelf || ui.Bike2Price.activeSelf);
        Assert.True(bar.MenuBikes.activeSelf);

        ui.NextBike();
        bar.buyButtonClicked();
        Assert.True(bar.Error.activeSelf);
        Assert.False(bar.buyPopup.activeSelf);
        bar.no();
        Assert.False(bar.Error.activeSelf);
        Assert.True(bar.MenuBikes.activeSelf);
        Assert.Equal(700, Coins);
    }

    /// <summary>
    /// A stored "LevelController" of 3 makes buttons 0 to 2 playable and locks 3 to 10. "StarsN"
    /// holds level N's stars: level 0's 3 light Star[2], level 1's 1 lights Star[0], and level 2,
    /// with none stored, shows none.
    /// </summary>
    [Fact]
    public void LevelSelectionUnlocksUpToTheStoredLevelWithEachLevelsStars()
    {
        PlayerPrefs.SetInt("LevelController", 3);
        PlayerPrefs.SetInt("Stars0", 3);
        PlayerPrefs.SetInt("Stars1", 1);
        Menu();
        LevelsController levels = Find<LevelsController>();
        for (int i = 0; i < 11; i++)
        {
            Assert.Equal(i < 3, levels.LevelSelectionButton[i].interactable);
            Assert.Equal(i >= 3, levels.Lock[i].activeSelf);
        }
        Assert.True(levels.obj[0].Star[2].activeSelf);
        Assert.True(levels.obj[1].Star[0].activeSelf);
        Assert.DoesNotContain(levels.obj[2].Star, s => s.activeSelf);
    }

    /// <summary>
    /// At 10, the stars must still come from each level's own key: level 1 stored as 0 shows none,
    /// and level 2's single star lights only Star[0]. Buttons 0 to 9 are unlocked, and button 10
    /// stays disabled.
    /// </summary>
    [Fact]
    public void FromTenUnlockedLevelsEachButtonShowsItsOwnStars()
    {
        PlayerPrefs.SetInt("LevelController", 10);
        PlayerPrefs.SetInt("Stars0", 3);
        PlayerPrefs.SetInt("Stars1", 0);
        PlayerPrefs.SetInt("Stars2", 1);
        Menu();
        LevelsController levels = Find<LevelsController>();
        Assert.True(levels.obj[0].Star[2].activeSelf);
        Assert.DoesNotContain(levels.obj[1].Star, s => s.activeSelf);
        Assert.True(levels.obj[2].Star[0].activeSelf);
        Assert.False(levels.obj[2].Star[1].activeSelf);
        for (int i = 0; i <= 9; i++)
        {
            Assert.True(levels.LevelSelectionButton[i].interactable);
            Assert.False(levels.Lock[i].activeSelf);
        }
        Assert.False(levels.LevelSelectionButton[10].interactable);
    }

    /// <summary>
    /// Back from level selection restores the menu bar and bike. Choosing level 4 sets
    /// levelControllerVar to 4, and playing shows the loading overlay. Within 5 seconds the
    /// gameplay scene is running level 4, and the overlay object itself now tests false.
    /// </summary>
    [Fact]
    public void LevelPlayLoadsTheChosenLevelAndBackReturnsToTheMenu()
    {
        Menu();
        LevelSelectionUIController select = Find<LevelSelectionUIController>();
        select.BackButton();
        Assert.True(select.upperbar.activeSelf && select.MainMenuBike.activeSelf);
        Assert.False(select.LevelSelectionImage.activeSelf);

        select.GoingToSelectLevel(4);
        Assert.Equal(4, Constant.levelControllerVar);
        GameObject overlay = select.LoadingAfterClickPlayButton;
        select.LevelSelectionPlayButton();
        Assert.True(overlay.activeSelf);
        Engine.Run(5f);
        Assert.Equal(Scenes.Gameplay, Engine.ActiveScene);
        Assert.False(overlay);
        Assert.True(Find<LevelsManager>().level[4].activeSelf);
    }
}
