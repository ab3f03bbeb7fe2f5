// Playing a level from the title screen: moving, the HUD, pickups, shooting, enemies, the boss, pausing,
// failing and completing a level, and the level's moving pieces.
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Every test begins with Play.Start and enters a level before driving keys, touches and frames,
/// reading the HUD back through Play.Drawn and Play.Count and objects through Play.Find.
/// </summary>
public class LevelTests
{
    /// <summary>
    /// As the stub's isPlaying stays set until Stop, a true result shows the sound was started, not
    /// that it is still audible.
    /// </summary>
    private static bool Playing(string name) { return Play.Find(name).GetComponent<AudioSource>().isPlaying; }

    /// <summary>
    /// Holds LeftControl for a single frame, so each call is one separate press.
    /// </summary>
    private static void Fire()
    {
        Play.Hold(KeyCode.LeftControl, 1);
    }

    [Fact]
    public void ArrowKeysRunTheHorseWhichFacesItsWayAndStopsAtTheLeftEdge()
    {
        Play.Start();
        Play.EnterLevel(1, 1);
        // Thirty frames right must take the horse past x 0 with a positive x scale, the sign read
        // as facing right.
        Play.Hold(KeyCode.RightArrow, 30);
        Assert.True(Play.Position("Horse").x > 0);
        Assert.True(Play.Find("Horse").transform.localScale.x > 0);
        // After 120 frames left and 30 idle, the horse must be stopped at the left edge, x -4.4,
        // resting on the ground at y -1.5.
        Play.Hold(KeyCode.LeftArrow, 120);
        Assert.True(Play.Find("Horse").transform.localScale.x < 0);
        Play.Frames(30);
        Assert.Equal(-4.4f, Play.Position("Horse").x, 2);
        Assert.Equal(-1.5f, Play.Position("Horse").y, 2);
    }

    [Fact]
    public void SpaceJumpsOnlyFromTheGroundAndTheHorseLandsAgain()
    {
        Play.Start();
        Play.EnterLevel(1, 1);
        Play.Hold(KeyCode.Space, 10);
        Assert.True(Playing("AudioJump"));
        float highest = -10;
        // This one-frame press comes while the horse is in the air; the peak range of 0.5 to 1 and
        // the landing at -1.5 assume it gives no second jump.
        Play.Hold(KeyCode.Space, 1);
        for (int i = 0; i < 90; i++)
        {
            Play.Frames(1);
            highest = Math.Max(highest, Play.Position("Horse").y);
        }
        Assert.InRange(highest, 0.5f, 1f);
        Assert.Equal(-1.5f, Play.Position("Horse").y, 2);
        Play.Hold(KeyCode.Space, 10);
        Assert.True(Play.Position("Horse").y > -1);
    }

    [Fact]
    public void TouchZonesRunAndJump()
    {
        Play.Start();
        Play.EnterLevel(1, 1);
        // Each Touch call feeds one phase for the given number of frames: a touch at (200, 100)
        // begins, stays 30 frames and ends, and that runs the horse right.
        Touch(200, 100, TouchPhase.Began, 1);
        Touch(200, 100, TouchPhase.Stationary, 30);
        Touch(200, 100, TouchPhase.Ended, 1);
        float x = Play.Position("Horse").x;
        Assert.True(x > 0);
        Touch(50, 100, TouchPhase.Began, 1);
        Touch(50, 100, TouchPhase.Stationary, 20);
        Assert.True(Play.Position("Horse").x < x && Play.Find("Horse").transform.localScale.x < 0);
        Touch(50, 100, TouchPhase.Ended, 1);
        Play.Frames(30);
        Touch(900, 100, TouchPhase.Began, 1);
        Play.Frames(10);
        Assert.True(Play.Position("Horse").y > -1);
    }

    /// <summary>
    /// Passes the touch to Engine.Touch before each frame, so the phase is given for every one of
    /// the frames.
    /// </summary>
    private static void Touch(float x, float y, TouchPhase phase, int frames)
    {
        for (int i = 0; i < frames; i++)
        {
            Engine.Touch(x, y, phase);
            Play.Frames(1);
        }
    }

    [Fact]
    public void HudShowsWhatTheHorseCollects()
    {
        Play.Start();
        Play.EnterLevel(1, 1);
        // Each HUD style must be drawn on entry; the style is the assertion message, naming any
        // that is missing.
        foreach (string style in new[] { "imgLivesX3", "imgHorseshoeX0", "imgCoin", "imgPitaya", "btnMoveForward", "btnMoveBackward", "btnJump", "btnShoot", "btnPause" })
            Assert.True(Play.Drawn(style), style);
        Assert.Equal("0", Play.Count(0.68f));
        Assert.Equal("0", Play.Count(0.82f));
        // The run to x 4 passes the first pickups, which the counts and images after it check
        // together with the sounds each pickup starts.
        Play.RunTo(4);
        Assert.Equal("3", Play.Count(0.68f));
        Assert.True(Play.Drawn("imgHorseshoeX1"));
        Assert.Equal("1", Play.Count(0.82f));
        Assert.Null(Play.Find("Coin"));
        Assert.True(Playing("AudioCoin") && Playing("AudioAmmo"));
        Assert.True(Playing("HorseshoeSparkles(Clone)"));
    }

    [Fact]
    public void TheHundredthCoinGivesALife()
    {
        Play.Start();
        Play.EnterLevel(1, 1);
        // Starting from 97 coins and 2 lives, the three coins before x 1.2 make 100, so the count
        // wraps to 0 and the lives image shows 3.
        Score.intCoins = 97;
        Lives.intLives = 2;
        Play.RunTo(1.2f);
        Assert.Equal("0", Play.Count(0.68f));
        Assert.True(Play.Drawn("imgLivesX3"));
    }

    [Fact]
    public void AmmoStopsAtTwentyAndASpentSupplyBringsANewPickup()
    {
        Play.Start();
        Play.EnterLevel(1, 1);
        Score.intAmmo = 20;
        Play.RunTo(6);
        Assert.Equal("20", Play.Count(0.82f));
        Assert.Null(Play.Find("statichorseammo(Clone)"));
        // Twenty one-frame presses spend all 20 shots; at 0 a fresh ammo pickup appears at x 3.5.
        for (int i = 0; i < 20; i++) Fire();
        Assert.Equal("0", Play.Count(0.82f));
        Assert.Equal(3.5f, Play.Position("statichorseammo(Clone)").x);
    }

    [Fact]
    public void LeftControlFiresTheWayTheHorseFacesWhileAmmoLasts()
    {
        Play.Start();
        Play.EnterLevel(1, 1);
        Fire();
        Assert.Null(Play.Find("HorseAmmo(Clone)"));
        Play.RunTo(6);
        // Three frames of LeftArrow turn the horse and 30 idle frames let it stop, so the one shot
        // collected by x 6 flies left, over 1 unit in 10 frames.
        Play.Hold(KeyCode.LeftArrow, 3);
        Play.Frames(30);
        Fire();
        GameObject shot = Play.Find("HorseAmmo(Clone)");
        float x = shot.transform.position.x;
        Play.Frames(10);
        Assert.True(shot.transform.position.x < x - 1);
        Assert.Equal("0", Play.Count(0.82f));
        Fire();
        Assert.Single(Engine.objects, o => o.name == "HorseAmmo(Clone)");
    }

    [Fact]
    public void TheShootZoneFiresToo()
    {
        Play.Start();
        Play.EnterLevel(1, 1);
        Play.RunTo(4);
        // Setting ammo to 3 after the run makes the count exact: the touch that begins at (770,
        // 50) fires once, and the same touch moved to (500, 50) for two frames fires no more,
        // leaving 2.
        Score.intAmmo = 3;
        Engine.Touch(770, 50, TouchPhase.Began);
        Play.Frames(1);
        Assert.NotNull(Play.Find("HorseAmmo(Clone)"));
        Engine.Touch(500, 50, TouchPhase.Moved);
        Play.Frames(1);
        Engine.Touch(500, 50, TouchPhase.Moved);
        Play.Frames(1);
        Assert.Equal("2", Play.Count(0.82f));
    }

    [Fact]
    public void EnemiesPatrolAndATouchCostsOneLifeWithTwoSecondsSpared()
    {
        Play.Start();
        Play.EnterLevel(1, 1);
        float least = 100, most = -100;
        // Over 240 frames, four seconds at 1/60 s each, the turtle's x must span 20 to 23, its
        // patrol limits, to two decimals.
        for (int i = 0; i < 240; i++)
        {
            Play.Frames(1);
            least = Math.Min(least, Play.Position("Turtle").x);
            most = Math.Max(most, Play.Position("Turtle").x);
        }
        Assert.Equal(20f, least, 2);
        Assert.Equal(23f, most, 2);
        Engine.Hold(KeyCode.RightArrow);
        while (Play.Drawn("imgLivesX3")) Play.Frames(1);
        Engine.Release(KeyCode.RightArrow);
        // At 1/60 s a frame, 110 frames stay inside the two spared seconds, so two lives must
        // still show; 180 more pass them and a further touch has taken another.
        Play.Frames(110);
        Assert.True(Play.Drawn("imgLivesX2"));
        Play.Frames(180);
        Assert.True(Play.Drawn("imgLivesX1"));
        Assert.NotNull(Play.Find("Turtle"));
    }

    [Fact]
    public void AStompKillsAnEnemyAndTheHorseBounces()
    {
        Play.Start();
        Play.EnterLevel(1, 1);
        // The horse waits at x 17 until the turtle nears its right limit at 22.9, then at 18.8
        // until it walks back past 21.6, so the jump comes down onto it.
        Play.RunTo(17);
        while (Play.Position("Turtle").x < 22.9f) Play.Frames(1);
        Play.RunTo(18.8f);
        while (Play.Position("Turtle").x > 21.6f) Play.Frames(1);
        Play.Hold(KeyCode.Space, 1);
        // lowest tracks the horse's lowest y until the turtle is gone; ending over 0.5 above it
        // shows the bounce.
        float lowest = 10;
        for (int i = 0; i < 120 && Play.Find("Turtle") != null; i++)
        {
            Play.Frames(1);
            lowest = Math.Min(lowest, Play.Position("Horse").y);
        }
        Assert.Null(Play.Find("Turtle"));
        Assert.NotNull(Play.Find("EnemyKillRed(Clone)"));
        Assert.True(Play.Position("Horse").y > lowest + 0.5f);
        Assert.True(Play.Drawn("imgLivesX3"));
    }

    [Fact]
    public void AShotKillsAnEnemy()
    {
        Play.Start();
        Play.EnterLevel(1, 1);
        // From x 18.6 the single shot collected on the way reaches the turtle within 60 frames.
        Play.RunTo(18.6f);
        Fire();
        Play.Frames(60);
        Assert.Null(Play.Find("Turtle"));
        Assert.Null(Play.Find("HorseAmmo(Clone)"));
        Assert.True(Play.Drawn("imgLivesX3"));
    }

    [Fact]
    public void BricksGiveALifeAndANineSecondShieldThatKillsOnTouch()
    {
        Play.Start();
        Play.EnterLevel(1, 1);
        Play.RunTo(23.8f);
        Assert.True(Play.Drawn("imgLivesX2"));
        Play.RunTo(24.8f);
        Play.Frames(1);
        Assert.True(Play.Drawn("imgLivesX3"));
        Play.RunTo(25.6f);
        Play.Frames(10);
        Assert.True(Horse.blnShieldActive);
        Assert.NotNull(Play.Find("Shield(Clone)"));
        Play.Frames(120);
        Play.RunTo(26.5f);
        Play.Frames(10);
        Assert.Null(Play.Find("Porcupine"));
        Assert.True(Play.Drawn("imgLivesX3"));
        // Nine seconds are 540 frames; 10, 120, 10 and 420 frames plus the runs exceed that, so
        // the shield is off at the last check.
        Play.Frames(420);
        Assert.False(Horse.blnShieldActive);
    }

    [Fact]
    public void TheBossIsHurtOnlyFromBehindTurnsWhenHitAndItsDefeatCompletesTheWorld()
    {
        Play.Start(saves: Play.Unlocked(1, 1, 1, 8));
        Play.EnterLevel(1, 8);
        Assert.True(Playing("AudioMusic1"));
        Play.RunTo(14);
        Assert.True(Playing("AudioMusic2") && !Playing("AudioMusic1"));
        Play.RunTo(28.3f);
        // Five shots on hand cover the whole fight: one before the loop and four in it, taking
        // DestroyBoss.intLives from 4 to 0.
        Assert.Equal("5", Play.Count(0.82f));
        bool turnedAtLeft = false, turnedAtRight = false;
        for (int i = 0; i < 300; i++)
        {
            bool facing = Boss.blnIsFacingRight;
            Play.Frames(1);
            turnedAtLeft |= !facing && Boss.blnIsFacingRight && Play.Position("Boss").x < 30.1f;
            turnedAtRight |= facing && !Boss.blnIsFacingRight && Play.Position("Boss").x > 33.9f;
        }
        Assert.True(turnedAtLeft && turnedAtRight);
        while (Boss.blnIsFacingRight) Play.Frames(1);
        Fire();
        Play.Frames(60);
        Assert.Equal(4, DestroyBoss.intLives);
        // Each round waits for the boss to face right, fires, then waits up to 60 frames for it to
        // turn, and checks that one more life went.
        for (int hits = 3; hits >= 0; hits--)
        {
            while (!Boss.blnIsFacingRight) Play.Frames(1);
            Fire();
            for (int i = 0; i < 60 && Boss.blnIsFacingRight; i++) Play.Frames(1);
            Assert.Equal(hits, DestroyBoss.intLives);
        }
        Play.Frames(10);
        Assert.Null(Play.Find("Boss"));
        Assert.True(Play.Drawn("imgLevelComplete"));
        Assert.True(Data.GetLevelStatus(2, 1));
        Play.Click("btnNextLevel");
        Assert.Equal("DesertMenu", Engine.sceneName);
        Assert.True(Play.Drawn("btnLevel1x0"));
    }

    [Fact]
    public void PauseFreezesTheLevelUnderItsMenu()
    {
        Play.Start();
        Play.EnterLevel(1, 1);
        Play.Click("btnPause");
        Assert.True(Play.Drawn("imgGamePaused"));
        float turtle = Play.Position("Turtle").x;
        Play.Hold(KeyCode.RightArrow, 30);
        Assert.Equal(turtle, Play.Position("Turtle").x);
        Assert.Equal(-2f, Play.Position("Horse").x);
        Play.Click("btnPlay");
        Assert.False(Play.Drawn("imgGamePaused"));
        Play.Frames(10);
        Assert.NotEqual(turtle, Play.Position("Turtle").x);
        // Each later pause tries one menu button: Replay reloads Jungle01 without the menu, Levels
        // opens JungleMenu, and Home reaches MainMenu with timeScale back at 1.
        Play.Click("btnPause");
        Play.Click("btnReplay");
        Assert.Equal("Jungle01", Engine.sceneName);
        Assert.False(Play.Drawn("imgGamePaused"));
        Play.Click("btnPause");
        Play.Click("btnLevels");
        Assert.Equal("JungleMenu", Engine.sceneName);
        Play.Click("btnLevel1x0");
        Play.Click("btnNext");
        Play.Click("btnPause");
        Play.Click("btnHome");
        Assert.Equal("MainMenu", Engine.sceneName);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void FallingIntoTheGapFailsTheLevel()
    {
        Play.Start();
        Play.EnterLevel(1, 1);
        // From x 17, 60 frames left reach the gap and the fall sound starts; 200 more frames bring
        // the failure menu.
        Play.RunTo(17);
        Play.Hold(KeyCode.LeftArrow, 60);
        Play.Frames(30);
        Assert.True(Playing("AudioFall"));
        Play.Frames(200);
        Assert.True(Play.Drawn("imgLevelFailed") && Play.Drawn("btnLevels") && Play.Drawn("btnHome"));
        Play.Click("btnReplay");
        Assert.Equal("Jungle01", Engine.sceneName);
        Assert.Equal(-2f, Play.Position("Horse").x);
    }

    [Fact]
    public void LosingTheLastLifeFailsTheLevel()
    {
        Play.Start();
        Play.EnterLevel(1, 1);
        // With one life left, the enemy on the way to x 21.5 ends the level within 60 frames.
        Lives.intLives = 1;
        Play.RunTo(21.5f);
        Play.Frames(60);
        Assert.True(Play.Drawn("imgLevelFailed"));
        Play.Click("btnLevels");
        Assert.Equal("JungleMenu", Engine.sceneName);
        Assert.Equal(3, Lives.intLives);
    }

    [Fact]
    public void TheRightEdgeCompletesTheLevelSavesItAndUnlocksTheNext()
    {
        Play.Start();
        Play.EnterLevel(1, 1);
        // x 37 is far enough right to finish; the log must then hold exactly one fullscreen-ad
        // line and the HUD all three horseshoes.
        Play.RunTo(37);
        Play.Frames(30);
        Assert.True(Play.Drawn("imgLevelComplete") && Play.Drawn("btnLevels") && Play.Drawn("btnHome"));
        Assert.Single(Play.Log, line => line.Contains("fullscreen ad"));
        Assert.True(Play.Drawn("imgHorseshoeX3"));
        Play.Click("btnReplay");
        Assert.Equal("Jungle01", Engine.sceneName);
        Play.Click("btnPause");
        Play.Click("btnLevels");
        Assert.True(Play.Drawn("btnLevel1x3") && Play.Drawn("btnLevel2x0"));
        // keepSaves starts a new session over the same saves, so the 3 horseshoes on level 1 and
        // the opened level 2 must still show.
        Play.Start(keepSaves: true);
        Play.Click("btnPlay");
        Assert.True(Play.Drawn("btnLevel1x3") && Play.Drawn("btnLevel2x0"));
        Play.Click("btnLevel1x3");
        Play.Click("btnNext");
        Play.RunTo(37);
        Play.Frames(2);
        Play.Click("btnNextLevel");
        Assert.Equal("Jungle02", Engine.sceneName);
    }

    [Fact]
    public void MovingPiecesKeepToTheirLimitsAndTheLevelReactsToTheHorse()
    {
        Play.Start();
        Play.EnterLevel(1, 1);
        float left = 100, right = -100, low = 100, high = -100;
        // 600 frames, ten seconds, must cover full swings: the platform's x spans 29 to 33 and the
        // post's y 0.5 to 3, compared exactly as floats.
        for (int i = 0; i < 600; i++)
        {
            Play.Frames(1);
            left = Math.Min(left, Play.Position("MovingPlatform").x);
            right = Math.Max(right, Play.Position("MovingPlatform").x);
            low = Math.Min(low, Play.Position("PeakPost").y);
            high = Math.Max(high, Play.Position("PeakPost").y);
        }
        Assert.Equal(new[] { 29f, 33f, 0.5f, 3f }, new[] { left, right, low, high });
        Assert.True(Playing("PeakPost"));
        Play.RunTo(7.6f);
        Assert.True(Play.Position("Background1").x > 0 && Play.Position("Background2").x > Play.Position("Background1").x);
        Play.Frames(20);
        Assert.True(Play.Position("Horse").y > 1);
        Play.RunTo(16);
        Assert.Null(Play.Find("SpawnZone"));
    }

    [Fact]
    public void KillDropsTheHorseThroughTheGroundAndRespawnAtBringsItBack()
    {
        Play.Start();
        Play.EnterLevel(1, 1);
        Player player = Play.Find("Horse").GetComponent<Player>();
        // Facing left first lets the later scale check show that RespawnAt turns the horse right.
        Play.Hold(KeyCode.LeftArrow, 3);
        player.Kill();
        // After Kill, 30 frames of RightArrow leave the horse below y -3 and not past x -2, so it
        // fell instead of running.
        Play.Hold(KeyCode.RightArrow, 30);
        Assert.True(Play.Position("Horse").y < -3 && Play.Position("Horse").x < -2);
        player.RespawnAt(Play.Find("AmmoRespawn").transform);
        Assert.True(Play.Find("Horse").transform.localScale.x > 0);
        Play.Hold(KeyCode.RightArrow, 30);
        Assert.True(Play.Position("Horse").x > 4);
        Assert.Equal(-1.5f, Play.Position("Horse").y, 2);
    }

    [Fact]
    public void APathGoesBackAndForthOverItsPoints()
    {
        Play.Start();
        Play.EnterLevel(1, 1);
        // Six steps visit points 1, 2, 3, 2, 1, 2: the path turns at each end without repeating
        // the end point.
        var path = Play.Find("Path").GetComponent<PathDefinition>().GetPathEnumerator();
        string[] visited = Enumerable.Range(0, 6).Select(i => { path.MoveNext(); return path.Current.gameObject.name; }).ToArray();
        Assert.Equal(new[] { "PathPoint1", "PathPoint2", "PathPoint3", "PathPoint2", "PathPoint1", "PathPoint2" }, visited);
    }
}
