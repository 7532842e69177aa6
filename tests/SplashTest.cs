using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SplashTest
{
    [Fact]
    public void SplashStartsAndLoadsTheMenuAfterItsDelay()
    {
        Engine.Reset();
        splashs splash = null;
        Engine.AddScene("Splash", () => (splash = new GameObject("Splash").AddComponent<splashs>()).splash = new GameObject("splash"));
        Engine.AddScene("MainMenu", () => new GameObject("Menu"));
        Engine.Load("Splash");
        splash.splash.SetActive(false);
        Engine.Run(Engine.Step);
        Assert.True(splash.splash.activeSelf);
        Engine.Run(2.9f);
        Assert.Equal("Splash", Engine.ActiveScene);
        Engine.Run(0.2f);
        Assert.Equal("MainMenu", Engine.ActiveScene);
        Assert.False(splash);
        Assert.Empty(Engine.Errors);
    }
}
