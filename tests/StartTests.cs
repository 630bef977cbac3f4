/*
 * Checks the splash timer and that the level scripts send each analytics event once, by counting
 * lines on the captured console.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StartTests : SceneTest
{
    [Fact]
    public void SplashLoadsTheMenuThreeSecondsIn()
    {
        Obj("logo").AddComponent<spiellogo>();
        // At 2.9 s the menu is not loaded yet; by 3.1 s it is.
        Host.Run(2.9f);
        Assert.NotEqual("Menu", Application.loadedLevelName);
        Host.Run(0.2f);
        Assert.Equal("Menu", Application.loadedLevelName);
    }

    [Fact]
    public void LevelStartSendsTheCurrentLevel()
    {
        Level<PlayerController>(typeof(LineController));
        Host.Frame();
        Assert.Equal(1, this.Count("CustomEvent CurrentLevel level=1"));
    }

    [Fact]
    public void UnlockEventGoesOnlyForALockedNextLevel()
    {
        new GameObject("UnityAnalyticsEvent").AddComponent<UnityAnalyticsEventSystemScript>();
        var circle = Build<CircleFinish>("circleFinish");
        circle.nameNextLevel = "2";
        // Only the call made while level 2 is still locked sends an unlock event.
        circle.levelLockFun();
        PlayerPrefs.SetInt("2", 1);
        circle.levelLockFun();
        Assert.Equal(1, this.Count("CustomEvent LevelUnlock level=2"));
    }
}
