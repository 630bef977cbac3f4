using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TutorialTests : SceneTest
{
    private PlayerController_Tutorial Tutorial(int tutorialEnabled)
    {
        var ball = Level<PlayerController_Tutorial>(typeof(LineController_Tutorial));
        ball.tutorialEnabled = tutorialEnabled;
        ball.allAttempts = 3;
        ball.numberOfTargets = 1;
        return ball;
    }

    private static void Tap()
    {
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
}
