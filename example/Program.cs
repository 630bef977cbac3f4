// The start: it does the engine's part on the stand-in. It shows the splash until the menu loads,
// builds level "1" as its scene would hold it, flings the ball by touch at each target, sends the
// ball's entry into each target and the finish circle, and prints what came back.
using System;
using UnityEngine;
using UnityEngine.UI;

new GameObject("Splash").AddComponent<spiellogo>();
while (Application.loadedLevelName != "Menu")
    Host.Frame();

Application.LoadLevel("1");
new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
new GameObject("UnityAnalyticsEvent").AddComponent<UnityAnalyticsEventSystemScript>();
new GameObject("StartPos");
var curtain = Hidden("Curtain");
var levelUp = Hidden("LevelUp");
var gameOver = Hidden("GameOver");

var line = Host.Prefab(new GameObject("Line"));
line.AddComponent<LineController>();

var circle = Hidden("CircleFinish").AddComponent<CircleFinish>();
circle.nameLevel = "1";
circle.nameNextLevel = "2";
circle.curtainOpen = curtain;
circle.LevelUp = levelUp;
circle.GameOverPage = gameOver;

var player = new GameObject("Player") { tag = "Player" };
player.AddComponent<Rigidbody2D>();
player.AddComponent<SpriteRenderer>();
player.AddComponent<AudioSource>();
var ball = player.AddComponent<PlayerController>();
ball.AttemptsText = new GameObject("Attempts").AddComponent<Text>();
ball.line = line;
ball.numberOfTargets = 2;
ball.allAttempts = 3;
ball.circleFinish = circle.gameObject;
ball.curtainOpen = curtain;
ball.levelup = levelUp;
ball.gameover = gameOver;

var targets = new[] { Target("Red", new Color(1, 0, 0, 1)), Target("Blue", new Color(0, 0, 1, 1)) };
Host.Frame();

// Tap, drag back from the target, let go: the ball flies at it and enters it.
foreach (var target in targets)
{
    Host.MouseDown(new Vector3(0, 0, 0));
    Host.Frame();
    Host.Frame();
    Host.Touch(TouchPhase.Moved, new Vector3(1, 1, 0));
    Host.Frame();
    Host.Touch(TouchPhase.Ended, new Vector3(1, 1, 0));
    Host.Frame();
    Host.Meet("OnTriggerEnter2D", target.gameObject, player);
    Host.Run(0.5f);
}
Host.Meet("OnTriggerEnter2D", circle.gameObject, player);
Host.Run(1.5f);

Console.WriteLine("attempts left: " + ball.allAttempts);
Console.WriteLine("targets hit: " + ball.hitTargets);
Console.WriteLine("allAttempts1: " + PlayerPrefs.GetInt("allAttempts1"));
Console.WriteLine("highScore1: " + PlayerPrefs.GetInt("highScore1"));
Console.WriteLine("level 2 unlocked: " + (PlayerPrefs.GetInt("2") == 1));
Console.WriteLine("level-up page shows: " + levelUp.activeSelf);

GameObject Hidden(string name)
{
    var page = new GameObject(name);
    page.SetActive(false);
    return page;
}

TargetController Target(string name, Color color)
{
    var target = new GameObject(name) { tag = "TargetOn" };
    target.AddComponent<SpriteRenderer>().color = color;
    target.AddComponent<AudioSource>();
    var controller = target.AddComponent<TargetController>();
    controller.blot = new GameObject(name + "Blot");
    controller.blot.AddComponent<SpriteRenderer>();
    controller.targetOn = Hidden(name + "On");
    controller.player = player;
    return controller;
}
