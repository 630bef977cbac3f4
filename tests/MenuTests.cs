/*
 * Checks the menu scene's scripts. Each test builds a script with Build, which fills every empty
 * public object reference with a new inactive object, then drives it through Host with frames,
 * clicks, key presses and timed runs. It then asserts on which objects are active, which
 * animations play, what PlayerPrefs hold and what reached the captured console. Where one button
 * opens something and another closes it, the closing script gets the opener's objects, so both act
 * on the same panel, page or camera.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : SceneTest
{
    public MenuTests()
    {
        Application.LoadLevel("Menu");
    }

    [Fact]
    public void PlayOpensTheLevelPanelAndBackClosesIt()
    {
        var play = Build<PlayButtonMenu>("playbutton");
        // Build gave playbutton its own inactive object; pointing it at the button itself lets the
        // test see the button hide itself.
        play.playbutton = play.gameObject;
        play.settingsbutton.SetActive(true);
        play.ShopButton.SetActive(true);
        play.Settingpanle.SetActive(true);
        Host.Frame();
        Host.Click(play.gameObject);
        Assert.False(play.settingsbutton.activeSelf || play.ShopButton.activeSelf || play.Settingpanle.activeSelf);
        Assert.True(play.levelHome.activeSelf);
        Assert.False(play.panle.activeSelf);
        // Right after the click panle is still off; 0.22 s later it and the four animations are on
        // and the play button is hidden.
        Host.Run(0.22f);
        Assert.True(play.BGDownScreen.IsPlaying("BGDown") && play.BGUpScreen.IsPlaying("BGTop"));
        Assert.True(play.ballstartMove.IsPlaying("menu ball ani go") && play.BlakeMenuIn.IsPlaying("blake menu ani go"));
        Assert.False(play.playbutton.activeSelf);
        Assert.True(play.panle.activeSelf);
        // The back button's own panle is replaced with the one the play button opened, so closing
        // acts on that panel.
        var back = Build<MenuButton2>("back");
        back.panle = play.panle;
        Host.Click(back.gameObject);
        Assert.True(back.BGDownCLO.IsPlaying("BGDownC") && back.BGTopCLO.IsPlaying("BGTopC"));
        Assert.True(back.ballstartMove.IsPlaying("menu ball ani") && back.BlakeMenuIn.IsPlaying("blake menu ani"));
        Host.Run(0.82f);
        Assert.True(back.playbutton.activeSelf && back.settingsbutton.activeSelf && back.ShopButton.activeSelf);
        Assert.False(back.panle.activeSelf);
    }

    /// <summary>
    /// Start-up sets SikpCount: with no key it becomes 3, a stored 5 stays 5, and a stored -2 ends
    /// as 0.
    /// </summary>
    [Theory]
    [InlineData(null, 3)]
    [InlineData(5, 5)]
    [InlineData(-2, 0)]
    public void PlayButtonStartsTheSkips(int? stored, int skips)
    {
        if (stored != null)
            PlayerPrefs.SetInt("SikpCount", stored.Value);
        Build<PlayButtonMenu>("playbutton");
        Host.Frame();
        Assert.Equal(skips, PlayerPrefs.GetInt("SikpCount"));
    }

    [Fact]
    public void SettingsPageOpensAndCloses()
    {
        var settings = Build<PlayButtonSettings>("settingsbutton");
        settings.settingsbutton = settings.gameObject;
        settings.levelHome.SetActive(true);
        settings.playbutton.SetActive(true);
        Host.Click(settings.gameObject);
        Assert.False(settings.levelHome.activeSelf);
        Assert.True(settings.Settingpanle.activeSelf && settings.ShopButton.activeSelf);
        Host.Run(0.82f);
        Assert.True(settings.BGDownScreen.IsPlaying("BGDown") && settings.BlakeMenuIn.IsPlaying("blake menu ani go"));
        Assert.True(settings.settingsPage.activeSelf);
        Assert.False(settings.settingsbutton.activeSelf || settings.ShopButton.activeSelf || settings.playbutton.activeSelf);
        var back = Build<MenuButton3>("back");
        back.settingsPage = settings.settingsPage;
        Host.Click(back.gameObject);
        Assert.True(back.BGDownCLO.IsPlaying("BGDownC") && back.BlakeMenuIn.IsPlaying("blake menu ani"));
        Host.Run(0.82f);
        Assert.False(back.settingsPage.activeSelf);
        Assert.True(back.settingbackbtn.activeSelf && back.ShopButton.activeSelf && back.playbutton.activeSelf);
    }

    [Fact]
    public void CreditsSwapTheCamerasAndBack()
    {
        var credits = Build<Credits>("credits");
        // mainCamera starts on so the click can be seen swapping it for oldCamera and showing
        // CanvlesC.
        credits.mainCamera.SetActive(true);
        Host.Click(credits.gameObject);
        Assert.True(credits.CanvlesC.activeSelf && credits.oldCamera.activeSelf);
        Assert.False(credits.mainCamera.activeSelf);
        var close = Build<Creditscloes>("close");
        // The close script gets the same three objects; its field is MainCamera where the opener's
        // is mainCamera.
        close.CanvlesC = credits.CanvlesC;
        close.oldCamera = credits.oldCamera;
        close.MainCamera = credits.mainCamera;
        Host.Click(close.gameObject);
        Assert.False(credits.CanvlesC.activeSelf || credits.oldCamera.activeSelf);
        Assert.True(credits.mainCamera.activeSelf);
    }

    [Fact]
    public void MusicTapSwitchesOncePerLockout()
    {
        var music = Obj("music");
        music.GetComponent<AudioSource>().Play();
        var button = Build<Music>("musicButton");
        Host.Frame();
        Assert.True(button.MusicOn.activeSelf);
        // The taps come 0.2 s after start-up, and of two taps in the same frame only one takes
        // effect, so the music switches once.
        Host.Run(0.2f);
        Host.Click(button.gameObject);
        Host.Click(button.gameObject);
        Assert.False(music.GetComponent<AudioSource>().isPlaying);
        Assert.True(button.MusicOff.activeSelf && !button.MusicOn.activeSelf);
        // MusicBoolean holds 1 while the music is off and 0 while it plays.
        Assert.Equal(1, PlayerPrefs.GetInt("MusicBoolean"));
        Host.Run(0.2f);
        Host.Click(button.gameObject);
        Assert.True(music.GetComponent<AudioSource>().isPlaying && button.MusicOn.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("MusicBoolean"));
    }

    [Fact]
    public void MusicObjectsFollowTheSettingAndTheLevels()
    {
        // The setting starts as off, so the manager's first frame stops the playing music.
        PlayerPrefs.SetInt("MusicBoolean", 1);
        var music = Obj("music");
        music.tag = "music";
        music.AddComponent<SoundDontDestroy>();
        // A second "music"-tagged object without SoundDontDestroy; after the first frame it is
        // inactive while the first stays active.
        var extra = Obj("music2");
        extra.tag = "music";
        music.GetComponent<AudioSource>().Play();
        var manager = Build<MusicManager>("musicManager");
        manager.MusiceBG = music;
        Obj("disable").AddComponent<DisableMusic>();
        var slots = Obj("slots").AddComponent<DispebleMusic>();
        slots.itemsStots = new[] { music, extra };
        Host.Frame();
        Assert.False(music.GetComponent<AudioSource>().isPlaying);
        Assert.True(music.activeSelf);
        Assert.False(extra.activeSelf);
        Assert.Equal(slots.itemsStots, slots.itemstListArray);
        Assert.Contains("musiceArraymusic1", this.ConsoleLines);
        // Loading level 1 keeps the same music object, which carries SoundDontDestroy, while
        // musicManager, which does not, is gone.
        Application.LoadLevel("1");
        Assert.Same(music, GameObject.Find("music"));
        Assert.Null(GameObject.Find("musicManager"));
        // Back in the menu, its scene's copy of the music object goes; the kept one stays.
        Application.LoadLevel("Menu");
        // The fresh copy is given SoundDontDestroy too; one frame later only the earlier kept
        // object still has the tag.
        var again = Obj("music");
        again.tag = "music";
        again.AddComponent<SoundDontDestroy>();
        Host.Frame();
        Assert.Same(music, Assert.Single(GameObject.FindGameObjectsWithTag("music")));
    }

    [Fact]
    public void SoundTapSwitchesOncePerLockoutAndSilencesTheButtons()
    {
        var sound = Build<SoundButton>("sound");
        Host.Frame();
        Assert.True(sound.GetComponent<AudioSource>().isPlaying && sound.SoundOn.activeSelf);
        Host.Run(0.2f);
        Host.Click(sound.gameObject);
        Host.Click(sound.gameObject);
        Assert.False(sound.GetComponent<AudioSource>().isPlaying);
        Assert.True(sound.SoundOff.activeSelf && !sound.SoundOn.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("SoundBoolean"));
        // With SoundBoolean at 1, the link button's click stays silent.
        var rate = Obj("rate");
        rate.AddComponent<Rate>();
        Host.Click(rate);
        Assert.False(rate.GetComponent<AudioSource>().isPlaying);
        Host.Run(0.2f);
        Host.Click(sound.gameObject);
        Assert.True(sound.GetComponent<AudioSource>().isPlaying && sound.SoundOn.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("SoundBoolean"));
    }

    [Fact]
    public void LinksOpenTheirAddressesWithTheClickSound()
    {
        // Each link button is pressed and released once, and the press plays its click sound.
        foreach (var link in new[] { typeof(Rate), typeof(MoreGame), typeof(MoreAPSButton), typeof(contactus) })
        {
            var button = Obj(link.Name);
            button.AddComponent(link);
            // A known starting scale lets the final check compare MoreAPSButton's scale after its
            // press and release with an exact value.
            button.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
            button.SendMessage("OnMouseDown");
            Assert.True(button.GetComponent<AudioSource>().isPlaying);
            button.SendMessage("OnMouseUp");
        }
        Assert.Equal(4, Array.FindAll(this.ConsoleLines, line => line.StartsWith("OpenURL ")).Length);
        Assert.Contains("OpenURL mailto:info@studio.example?subject=testmail&body=hi from untiy", this.ConsoleLines);
        Assert.Equal(0.7446337f, GameObject.Find("MoreAPSButton").transform.localScale.x);
    }

    /// <summary>
    /// Builds a slider on the named object and switches one page on through the field named "part"
    /// plus the number, since Build leaves every part inactive.
    /// </summary>
    private static Slider Pages(string arrow, int shown)
    {
        var slider = Build<Slider>(arrow);
        ((GameObject)typeof(Slider).GetField("part" + shown).GetValue(slider)).SetActive(true);
        return slider;
    }

    [Fact]
    public void RightArrowShowsTheNextPageOneAClick()
    {
        // Page 1 is shown; the press greys the sprite to 0.6, and the release restores white and
        // moves on to page 2 only.
        var slider = Pages("RightSlider", 1);
        slider.gameObject.SendMessage("OnMouseDown");
        Assert.Equal(new Color(0.6f, 0.6f, 0.6f, 1), slider.GetComponent<SpriteRenderer>().color);
        slider.gameObject.SendMessage("OnMouseUp");
        Assert.Equal(new Color(1, 1, 1, 1), slider.GetComponent<SpriteRenderer>().color);
        Assert.True(slider.part2.activeSelf);
        Assert.False(slider.part1.activeSelf || slider.part3.activeSelf);
    }

    [Fact]
    public void PagesWrapBothWays()
    {
        // Right from page 17 wraps to page 1, and left from page 1 wraps to page 17, so part17 is
        // the last page.
        var right = Pages("RightSlider", 17);
        Host.Click(right.gameObject);
        Assert.True(right.part1.activeSelf);
        Assert.False(right.part17.activeSelf || right.part2.activeSelf);
        var left = Pages("LeftSlider", 1);
        Host.Click(left.gameObject);
        Assert.True(left.part17.activeSelf);
        Assert.False(left.part1.activeSelf || left.part16.activeSelf);
    }

    /// <summary>The medals manager and the cards of levels 1 and 2, each with its three stars.</summary>
    private static LevelButton[] Cards()
    {
        Obj("medalsManager").AddComponent<medalsManager>();
        var cards = new LevelButton[2];
        for (int level = 1; level <= 2; level++)
        {
            cards[level - 1] = Build<LevelButton>("Level" + level);
            cards[level - 1].nameLevel = "" + level;
            // Uses a Button the object already has or adds one; it starts not interactable so the
            // test sees the script enable it.
            cards[level - 1].Card2 = cards[level - 1].GetComponent<Button>() ?? cards[level - 1].gameObject.AddComponent<Button>();
            cards[level - 1].Card2.interactable = false;
            for (int star = 0; star < 3; star++)
                Obj("star" + star, false).transform.SetParent(cards[level - 1].transform);
        }
        return cards;
    }

    [Fact]
    public void UnlockedCardsPlayAndTheDKeyErasesTheSaves()
    {
        var cards = Cards();
        Host.Frame();
        // With empty PlayerPrefs level 1 is open, and level 2, with no key "2", is not.
        Assert.True(cards[0].Card2.interactable);
        Assert.False(cards[1].Card2.interactable);
        Host.Click(cards[1].gameObject);
        Assert.False(cards[1].curtainOpen.activeSelf);
        Host.Click(cards[0].gameObject);
        Assert.True(cards[0].curtainOpen.activeSelf);
        Host.KeyDown(KeyCode.D);
        Host.Frame();
        Assert.False(PlayerPrefs.HasKey("1"));
        // Level "1" loads between 0.9 s and 1.1 s after the frame with the D key.
        Host.Run(0.9f);
        Assert.Equal("Menu", Application.loadedLevelName);
        Host.Run(0.2f);
        Assert.Equal("1", Application.loadedLevelName);
    }

    /// <summary>
    /// Setting "2" unlocks level 2, so level 1 counts as finished and its card reads allAttempts1;
    /// then only star child star is active and medals1 holds medal.
    /// </summary>
    private void AssertMedal(int attempts, int star, string medal)
    {
        PlayerPrefs.SetInt("2", 1);
        PlayerPrefs.SetInt("allAttempts1", attempts);
        var cards = Cards();
        Host.Frame();
        for (int i = 0; i < 3; i++)
            Assert.Equal(i == star, cards[0].transform.GetChild(i).gameObject.activeSelf);
        Assert.Equal(medal, PlayerPrefs.GetString("medals1"));
    }

    [Fact]
    public void UnlockedCardsShowTheirMedals() => this.AssertMedal(4, 2, "Gold");

    /// <summary>
    /// Attempts to medal: 2 gives Bronze with star 0, 3 gives Silver with star 1, and 4 and 7 give
    /// Gold with star 2.
    /// </summary>
    [Theory]
    [InlineData(2, 0, "Bronze")]
    [InlineData(3, 1, "Silver")]
    [InlineData(7, 2, "Gold")]
    public void MedalThresholds(int attempts, int star, string medal) => this.AssertMedal(attempts, star, medal);

    [Fact]
    public void MedalsShowOnAPageWhoseEarlierCardsAreHidden()
    {
        // Level 2's card reads its own saves: medals2 "Silver" with three attempts shows star 1.
        PlayerPrefs.SetInt("2", 1);
        PlayerPrefs.SetInt("allAttempts1", 4);
        PlayerPrefs.SetInt("allAttempts2", 3);
        PlayerPrefs.SetString("medals2", "Silver");
        var cards = Cards();
        // The page of "Level1" is hidden: only the card of level 2 starts and loads the medals.
        cards[0].gameObject.SetActive(false);
        Host.Frame();
        Assert.True(cards[1].transform.GetChild(1).gameObject.activeSelf);
    }
}
