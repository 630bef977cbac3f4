/*
 * Plays level 1 with the tutorial versions of the ball, line, target, finish circle and pause
 * buttons. Taps, drags and trigger contacts go through Host, and the tests check the tutorial's
 * display, the attempt count, the ball's motion and the saves on finishing.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TutorialTests : SceneTest
{
    private PlayerController_Tutorial Tutorial(int tutorialEnabled)
    {
        var ball = Level<PlayerController_Tutorial>(typeof(LineController_Tutorial));
        // 0 shows the tutorial and 1 hides it; with three attempts and one target, hitting that
        // target shows the finish circle.
        ball.tutorialEnabled = tutorialEnabled;
        ball.allAttempts = 3;
        ball.numberOfTargets = 1;
        return ball;
    }

    private static void Tap()
    {
        // A press at the origin, then a frame so the ball script sees it.
        Host.MouseDown(new Vector3(0, 0, 0));
        Host.Frame();
    }

    [Fact]
    public void TutorialShowsAndHoldsTheLaunchUntilItsLinesAreDone()
    {
        var ball = this.Tutorial(0);
        var typer = new GameObject("TypeWriterEffectGameObject");
        typer.AddComponent<Text>().text = "Drag\nLet go";
        typer.AddComponent<TypeWriterEffect>();
        Host.Run(1);
        Assert.True(ball.woman.activeSelf && ball.Sipk.activeSelf && ball.ring_Animations.activeSelf);
        Assert.Equal("Drag", typer.GetComponent<Text>().text);
        Tap();
        Host.Run(1);
        Assert.Equal("Let go", typer.GetComponent<Text>().text);
        Tap();
        // While the tutorial text runs, taps step it on without spawning the aim line; the last
        // step empties it, and only the next tap spawns line(Clone).
        Assert.Null(GameObject.Find("line(Clone)"));
        Assert.Equal("", typer.GetComponent<Text>().text);
        Tap();
        Assert.NotNull(GameObject.Find("line(Clone)"));
    }

    [Fact]
    public void TutorialHidesWhenDone()
    {
        var ball = this.Tutorial(1);
        ball.woman.SetActive(true);
        ball.hand_Animations.SetActive(true);
        Host.Frame();
        Assert.False(ball.woman.activeSelf || ball.hand_Animations.activeSelf);
        Tap();
        Assert.NotNull(GameObject.Find("line(Clone)"));
    }

    [Fact]
    public void TutorialCopiesPlayTheLevelThrough()
    {
        var ball = this.Tutorial(1);
        var target = Build<TargetController_Tutorial>("target");
        target.gameObject.tag = "TargetOn";
        target.player = ball.gameObject;
        var circle = Build<CircleFinish_Tutorial>("circleFinish");
        circle.gameObject.SetActive(false);
        circle.nameLevel = "1";
        circle.nameNextLevel = "2";
        ball.circleFinish = circle.gameObject;
        var pause = Build<PauseButton_Tutorial>("pause");
        var play = Build<PlayButton_Tutorial>("play");
        pause.player = play.player = ball.gameObject;
        Tap();
        Host.Frame();
        Host.Touch(TouchPhase.Moved, new Vector3(1, 1, 0));
        Host.Frame();
        Host.MouseUp();
        Host.Touch(TouchPhase.Ended, new Vector3(1, 1, 0));
        Host.Frame();
        // The drag spends one attempt, 3 to 2, and launches the ball with x velocity -3.394.
        Assert.Equal(2, ball.allAttempts);
        var body = ball.GetComponent<Rigidbody2D>();
        Assert.Equal(-3.394f, body.velocity.x, 3);
        // A velocity this small is set to zero by Update.
        body.velocity = new Vector2(0.005f, -0.004f);
        ball.Update();
        Assert.Equal(new Vector2(0, 0), body.velocity);
        // A stopball contact makes the body kinematic for one frame only.
        Host.Meet("OnTriggerEnter2D", new GameObject("stopball") { tag = "stopball" }, ball.gameObject);
        Assert.True(body.isKinematic);
        Host.Frame();
        Assert.False(body.isKinematic);
        Host.Click(pause.gameObject);
        Assert.False(ball.enabled);
        Assert.True(Time.timeScale == 0 && pause.window.activeSelf);
        Host.Click(play.gameObject);
        Assert.True(ball.enabled && Time.timeScale == 1);
        // Hitting the single target shows its targetOn, adds the trail controller to the ball's
        // first child and shows the finish circle.
        Host.Meet("OnTriggerEnter2D", target.gameObject, ball.gameObject);
        Host.Frame();
        Assert.True(target.targetOn.activeSelf);
        Assert.NotNull(ball.transform.GetChild(0).GetComponent<TrailRendererController_Tutorial>());
        Assert.True(circle.gameObject.activeSelf);
        // One second after the ball enters the circle, the attempts left are saved as
        // allAttempts1, level 2 is unlocked with one event, and LevelUp shows.
        Host.Meet("OnTriggerEnter2D", circle.gameObject, ball.gameObject);
        Host.Run(1);
        Assert.Equal(2, PlayerPrefs.GetInt("allAttempts1"));
        Assert.Equal(1, PlayerPrefs.GetInt("2"));
        Assert.Equal(1, this.Count("CustomEvent LevelUnlock level=2"));
        Assert.True(circle.LevelUp.activeSelf);
    }
}
