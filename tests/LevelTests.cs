using UnityEngine;
using Xunit;

public class LevelTests : SceneTest
{
    private readonly PlayerController ball;

    public LevelTests()
    {
        this.ball = Level<PlayerController>(typeof(LineController));
        this.ball.allAttempts = 3;
        this.ball.numberOfTargets = 1;
        // This frame runs Awake and Start of every behaviour in the scene, after the attempts and
        // target count are set.
        Host.Frame();
    }

    private Rigidbody2D Body => this.ball.GetComponent<Rigidbody2D>();

    private TargetController Target(Color color)
    {
        var target = Build<TargetController>("target");
        // "TargetOn" marks a target still to hit; the game retags it "TargetOff" once touched, as
        // the colour test asserts.
        target.gameObject.tag = "TargetOn";
        target.GetComponent<SpriteRenderer>().color = color;
        target.player = this.ball.gameObject;
        return target;
    }

    private CircleFinish Circle(string nameNextLevel)
    {
        var circle = Build<CircleFinish>("circleFinish");
        // Starts hidden so a test can see the finish circle appear only after the last target is
        // hit.
        circle.gameObject.SetActive(false);
        circle.nameLevel = "1";
        circle.nameNextLevel = nameNextLevel;
        this.ball.circleFinish = circle.gameObject;
        return circle;
    }

    /// <summary>A tap at the origin, then the frame in which the new aim line starts.</summary>
    private static void Tap()
    {
        Host.MouseDown(new Vector3(0, 0, 0));
        Host.Frame();
        // Host.Frame clears the one-frame press but keeps the button held, so this second frame
        // sees a held button with no new press.
        Host.Frame();
    }

    private static void Touch(TouchPhase phase, float x, float y)
    {
        Host.Touch(phase, new Vector3(x, y, 0));
        // Host.Frame empties Input.touches after the frame, so each touch lasts exactly one frame.
        Host.Frame();
    }

    [Fact]
    public void TouchDragAndReleaseFlingsTheBallOppositeTheDrag()
    {
        Tap();
        var line = GameObject.Find("line(Clone)");
        Touch(TouchPhase.Moved, 1, 1);
        // The square root of 1² + 1² is 1.414, the distance from the tap at the origin to the
        // touch at (1, 1).
        Assert.Equal(1.414f, line.transform.localScale.x, 3);
        // Atan2(1, 1) × Rad2Deg gives 45 degrees.
        Assert.Equal(45f, line.transform.rotation.eulerAngles.z, 3);
        Touch(TouchPhase.Moved, 3, 3);
        // The drag to (3, 3) is 4.243 from the origin, yet the length stays 1.414, so the aim line
        // does not grow with this drag.
        Assert.Equal(1.414f, line.transform.localScale.x, 3);
        // The device mirrors the touch to the mouse, so the release is a mouse release too.
        Host.MouseUp();
        Touch(TouchPhase.Ended, 3, 3);
        // -3 x 1.414 x 120 on each axis, for one physics step of 0.02 s.
        Assert.Equal(-10.182f, this.Body.velocity.x, 3);
        Assert.Equal(2, this.ball.allAttempts);
        Assert.True(this.ball.GetComponent<AudioSource>().isPlaying);
        Assert.Null(GameObject.Find("line(Clone)"));
    }

    [Fact]
    public void MouseFlingMovesTheBallButUsesNoAttempt()
    {
        Tap();
        Host.MouseDrag(new Vector3(1, 1, 0));
        Host.Frame();
        Host.MouseUp();
        Host.Frame();
        Assert.True(this.Body.velocity.x < -3);
        // Only a touch release spends an attempt; a mouse release leaves the count at 3.
        Assert.Equal(3, this.ball.allAttempts);
        Assert.Null(GameObject.Find("line(Clone)"));
    }

    [Fact]
    public void FlingWithAnAxisWithinOneIsDropped()
    {
        Tap();
        Touch(TouchPhase.Moved, 1, 0);
        Touch(TouchPhase.Ended, 1, 0);
        // The (1, 0) drag has y within one, so no force is added, no attempt is spent and the aim
        // line stays for another try.
        Assert.Equal(new Vector2(0, 0), this.Body.velocity);
        Assert.Equal(3, this.ball.allAttempts);
        Assert.NotNull(GameObject.Find("line(Clone)"));
    }

    [Fact]
    public void NoAimLineWithoutAttemptsOrOverTheLevelUpPage()
    {
        // An active level-up page blocks the aim line even with attempts left; once the page is
        // gone, zero attempts block it too.
        this.ball.levelup.SetActive(true);
        Tap();
        Assert.Null(GameObject.Find("line(Clone)"));
        this.ball.levelup.SetActive(false);
        this.ball.allAttempts = 0;
        Tap();
        Assert.Null(GameObject.Find("line(Clone)"));
    }

    [Fact]
    public void BallSlowsAndRestsIntoGameOverWithNoAttemptsLeft()
    {
        this.ball.allAttempts = 0;
        this.Body.velocity = new Vector2(0.5f, -0.25f);
        Host.Frame();
        // One frame takes 0.01 off each axis toward zero: 0.5 becomes 0.49 and -0.25 becomes
        // -0.24. The speed is still above Host's 0.02 rest threshold here.
        Assert.Equal(0.49f, this.Body.velocity.x, 4);
        Assert.Equal(-0.24f, this.Body.velocity.y, 4);
        Assert.False(this.ball.curtainOpen.activeSelf);
        // Within these 50 frames the ball comes to rest; with no attempts left the body turns
        // kinematic and the curtain shows.
        Host.Run(1);
        Assert.True(this.Body.isKinematic);
        Assert.True(this.ball.curtainOpen.activeSelf);
        // After 40 more frames the curtain is gone and the game-over page shows.
        Host.Run(0.8f);
        Assert.False(this.ball.curtainOpen.activeSelf);
        Assert.True(this.ball.gameover.activeSelf);
        // Slower than one step, each axis lands on zero rather than flipping sign.
        this.Body.velocity = new Vector2(0.005f, -0.004f);
        // Calling Update directly skips Host.Frame's rest rule, so only the ball's own slowing
        // acts on this small velocity.
        this.ball.Update();
        Assert.Equal(new Vector2(0, 0), this.Body.velocity);
    }

    [Fact]
    public void TargetsColourTheTrailAndBlotAndRaiseTheTone()
    {
        var red = this.Target(new Color(1, 0, 0, 1));
        var blue = this.Target(new Color(0, 0, 1, 1));
        this.ball.numberOfTargets = 2;
        // Meet sends OnTriggerEnter2D to the target first, then to the ball.
        Host.Meet("OnTriggerEnter2D", red.gameObject, this.ball.gameObject);
        Host.Frame();
        Assert.Equal("TargetOff", red.gameObject.tag);
        Assert.True(red.targetOn.activeSelf && red.GetComponent<AudioSource>().isPlaying);
        Assert.Equal(new Color(1, 0, 0, 1), red.blot.GetComponent<SpriteRenderer>().color);
        // The first target's blot gets -99; the second target's blot gets -97 and its trail -96,
        // one above the newest blot.
        Assert.Equal(-99, red.blot.GetComponent<SpriteRenderer>().sortingOrder);
        // A second entry into the same target, now tagged "TargetOff", does not count again.
        Host.Meet("OnTriggerEnter2D", red.gameObject, this.ball.gameObject);
        Host.Frame();
        Assert.Equal(1, this.ball.hitTargets);
        Host.Meet("OnTriggerEnter2D", blue.gameObject, this.ball.gameObject);
        Host.Frame();
        Host.Frame();
        Assert.Equal(2, this.ball.hitTargets);
        // The second target hit plays its tone at pitch 1.05.
        Assert.Equal(1.05f, blue.GetComponent<AudioSource>().pitch, 4);
        Assert.Equal(-97, blue.blot.GetComponent<SpriteRenderer>().sortingOrder);
        // The earlier trails let go once another target is touched; the newest stays on the ball.
        var trail = (TrailRenderer)this.ball.transform.GetChild(0).GetComponent(typeof(TrailRenderer));
        Assert.Equal(new Color(0, 0, 1, 1), trail.material.color);
        Assert.Equal(-96, trail.sortingOrder);
    }

    [Fact]
    public void FinishSavesTheAttemptsUnlocksTheNextLevelAndShowsLevelUp()
    {
        var target = this.Target(new Color(1, 0, 0, 1));
        var circle = this.Circle("2");
        // These two remaining attempts are what the finish saves under the level's keys.
        this.ball.allAttempts = 2;
        // Shown first so the test can prove that the finish hides it.
        circle.GameOverPage.SetActive(true);
        Host.Meet("OnTriggerEnter2D", target.gameObject, this.ball.gameObject);
        Host.Frame();
        Assert.True(circle.gameObject.activeSelf);
        Host.Meet("OnTriggerEnter2D", circle.gameObject, this.ball.gameObject);
        Host.Run(1);
        // The keys end in nameLevel "1"; the key "2" is the next level's name, and setting it to 1
        // unlocks that level.
        Assert.Equal(2, PlayerPrefs.GetInt("allAttempts1"));
        Assert.Equal(2, PlayerPrefs.GetInt("highScore1"));
        Assert.Equal(1, PlayerPrefs.GetInt("2"));
        // Exactly one unlock event is written, even though 50 frames pass after the finish.
        Assert.Equal(1, this.Count("CustomEvent LevelUnlock level=2"));
        Assert.True(circle.LevelUp.activeSelf);
        Assert.False(circle.GameOverPage.activeSelf);
    }

    [Fact]
    public void FinishBeforeTheMenuSendsNoUnlockEvent()
    {
        var circle = this.Circle("Menu");
        // No target is hit here, so the circle is shown by hand.
        circle.gameObject.SetActive(true);
        Host.Meet("OnTriggerEnter2D", circle.gameObject, this.ball.gameObject);
        Host.Run(1);
        Assert.True(circle.LevelUp.activeSelf);
        // With "Menu" as the next level, LevelUp still shows but no LevelUnlock event is written.
        Assert.DoesNotContain(this.ConsoleLines, line => line.StartsWith("CustomEvent LevelUnlock"));
    }

    [Fact]
    public void BoosterKicksTheBallThenWaitsTenFrames()
    {
        var booster = Build<BoosterController>("booster");
        booster.gameObject.AddComponent<Animation>();
        // Math.Round(0.22 / 0.02) gives 11 frames, one more than the ten the booster waits.
        Host.Run(0.22f);
        Host.Meet("OnCollisionEnter2D", booster.gameObject, this.ball.gameObject);
        // The second kick falls within the wait and is ignored, so the velocity is (15, 15), not
        // (30, 30).
        Host.Meet("OnCollisionEnter2D", booster.gameObject, this.ball.gameObject);
        Assert.Equal(new Vector2(15, 15), this.Body.velocity);
        Assert.True(booster.GetComponent<AudioSource>().isPlaying && booster.GetComponent<Animation>().IsPlaying(""));
        Host.Run(0.22f);
        var velocity = this.Body.velocity;
        Host.Meet("OnCollisionEnter2D", booster.gameObject, this.ball.gameObject);
        // After another 11 frames the booster is ready again and adds 15 to x.
        Assert.Equal(velocity.x + 15, this.Body.velocity.x, 4);
    }

    [Fact]
    public void FunnelTakesTheBallAndReloadsTheLevel()
    {
        var funnel = Build<FunnelController>("funnel");
        funnel.player = this.ball.gameObject;
        funnel.transform.position = new Vector3(0.5f, 0, 0);
        Host.Frame();
        // After one frame the funnel's col shows and the ball is disabled, with the ball at the
        // origin and the funnel at x 0.5.
        Assert.True(funnel.col.activeSelf);
        Assert.False(this.ball.enabled);
        for (int i = 0; i < 15; i++)
            Host.Meet("OnTriggerStay2D", funnel.gameObject, this.ball.gameObject);
        // The 15 stays pull the ball onto the funnel's x and shrink it to 0.85; the body is then
        // kinematic and the curtain shows.
        Assert.True(this.Body.isKinematic && funnel.curtainOpen.activeSelf);
        Assert.Equal(0.5f, this.ball.transform.position.x);
        Assert.Equal(0.85f, this.ball.transform.localScale.x, 4);
        Host.Run(0.5f);
        // Level "1" is already loaded when the test begins, as the last test's assert shows, so a
        // second "LoadLevel 1" line means a reload.
        Assert.Equal(2, this.Count("LoadLevel 1"));
    }

    [Fact]
    public void ElectricFunnelPullsOnlyWhileSwitchedOn()
    {
        var funnel = Build<Funnelelectric>("funnel");
        funnel.player = this.ball.gameObject;
        Host.Frame();
        // While funelectricBool is false, the funnel leaves col hidden and the ball enabled.
        Assert.False(funnel.col.activeSelf);
        Assert.True(this.ball.enabled);
        funnel.funelectricBool = true;
        Host.Frame();
        Assert.True(funnel.col.activeSelf);
        Assert.False(this.ball.enabled);
    }

    [Fact]
    public void StopBallAndDoorButtons()
    {
        foreach (var tag in new[] { "stopball", "buttonDoor", "buttonDoor1", "buttonDoor2" })
            Host.Meet("OnTriggerEnter2D", new GameObject(tag) { tag = tag }, this.ball.gameObject);
        Assert.True(this.Body.isKinematic);
        // The stop lasts only until the next frame, which makes the body dynamic again.
        Host.Frame();
        Assert.False(this.Body.isKinematic);
        Assert.False(this.ball.door.activeSelf || this.ball.door1.activeSelf || this.ball.door2.activeSelf);
        Assert.True(this.ball.doorOff.activeSelf && this.ball.door1Off.activeSelf);
    }

    [Fact]
    public void TeleportMovesTheBallToItsPartner()
    {
        var teleport = Build<TeleportController>("teleport");
        teleport.player = this.ball.gameObject;
        teleport.otherTeleport.position = new Vector3(4, 2, 0);
        Host.Meet("OnTriggerEnter2D", teleport.gameObject, this.ball.gameObject);
        // The move happens during the contact itself, with no frame in between.
        Assert.Equal(new Vector3(4, 2, 0), this.ball.transform.position);
        Assert.True(teleport.GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void PauseAndRestart()
    {
        var pause = Build<PauseButton>("pause");
        var play = Build<PlayButton>("play");
        pause.player = play.player = this.ball.gameObject;
        // Host.Click sends OnMouseDown and then OnMouseUp to every component of the object.
        Host.Click(pause.gameObject);
        Assert.False(this.ball.enabled);
        Assert.Equal(0, Time.timeScale);
        Assert.True(pause.window.activeSelf);
        Host.Click(play.gameObject);
        Assert.True(this.ball.enabled);
        Assert.Equal(1, Time.timeScale);
        Assert.False(play.window.activeSelf);
        var restartGame = Build<RestartGame>("restartGame");
        restartGame.player = this.ball.gameObject;
        Host.Click(restartGame.gameObject);
        Assert.False(this.ball.enabled);
        Assert.Equal(0, Time.timeScale);
        Host.Click(Build<RestartButton>("restart").gameObject);
        // Host.Run counts frames, not scaled time, so these 25 frames pass even though RestartGame
        // left timeScale at 0. In Host, a coroutine waiting on WaitForSeconds does not resume
        // while timeScale is 0.
        Host.Run(0.5f);
        Assert.Equal(2, this.Count("LoadLevel 1"));
        Host.Click(Build<MenuButton>("menu").gameObject);
        Host.Run(0.5f);
        Assert.Equal("Menu", Application.loadedLevelName);
    }

    [Fact]
    public void NextLevelLoadsIt()
    {
        var next = Build<NextLevel>("next");
        next.nameNextLevel = "2";
        Host.Click(next.gameObject);
        Host.Run(0.5f);
        Assert.Equal("2", Application.loadedLevelName);
    }

    /// <summary>The skip button of a level whose next level is "2", after its first frame.</summary>
    private static NextLevelSipk Skip()
    {
        var skip = Build<NextLevelSipk>("skip");
        skip.nameNextLevel = "2";
        // Shown before the first frame, so the tests can see that frame hide it when no skips are
        // left.
        skip.sikpCountTextGameObjcet.SetActive(true);
        Host.Frame();
        return skip;
    }

    [Fact]
    public void SkipUsesOneToUnlockAndLoadTheNextLevel()
    {
        PlayerPrefs.SetInt("SikpCount", 1);
        var skip = Skip();
        Assert.Equal("1 Skips Remaining", skip.sikpCountText.text);
        Assert.False(skip.Shopbtn.activeSelf);
        Host.Click(skip.gameObject);
        // The click spends the skip and unlocks level "2" at once; the load follows in the frames
        // run after it.
        Assert.Equal(0, PlayerPrefs.GetInt("SikpCount"));
        Assert.Equal(1, PlayerPrefs.GetInt("2"));
        Host.Run(0.5f);
        Assert.Equal("2", Application.loadedLevelName);
    }

    [Fact]
    public void SkipWithNoneLeftOffersTheShopAndLoadsNothing()
    {
        // No "SikpCount" key is set, so GetInt gives 0 skips.
        var skip = Skip();
        Assert.False(skip.sikpCountTextGameObjcet.activeSelf);
        Assert.True(skip.sikpText1.activeSelf && skip.Shopbtn.activeSelf);
        Host.Click(skip.gameObject);
        Host.Run(0.5f);
        Assert.False(PlayerPrefs.HasKey("2"));
        // Nothing was loaded, so the level set up for the test is still the loaded one.
        Assert.Equal("1", Application.loadedLevelName);
    }
}
