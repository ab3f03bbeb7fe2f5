// The title screen, settings, world menus, story screen and saved progress, driven by clicks.
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests
{
    /// <summary>
    /// Reads the playing state of the audio source on the object named MenuMusic, so every check
    /// below looks at that one shared music player.
    /// </summary>
    private static bool MusicPlaying { get { return Play.Find("MenuMusic").GetComponent<AudioSource>().isPlaying; } }

    [Fact]
    public void TitleScreenInitialisesProgressAndKeepsItsMusicAcrossScenes()
    {
        Play.Start();
        Assert.Equal("MainMenu", Engine.sceneName);
        Assert.True(Play.Drawn("btnPlay") && Play.Drawn("btnSettings"));
        Assert.True(MusicPlaying);
        // A fresh start saves 40 level flags with only the first set; Play.Unlocked maps world w,
        // level l to index (w-1)*8+l-1, so this is five worlds of eight levels.
        Assert.Contains("TWLevels=1" + new string('0', 39), File.ReadAllLines("playerprefs.txt"));
        Play.Click("btnPlay");
        Assert.Equal("JungleMenu", Engine.sceneName);
        Assert.True(MusicPlaying);
        Play.Click("btnHome");
        // Going back to the title screen must not add a second music object to the one kept from
        // the start.
        Assert.Single(Engine.objects, o => o.name == "MenuMusic");
        Play.Click("btnSettings");
        Assert.Equal("SettingsMenu", Engine.sceneName);
        Assert.True(MusicPlaying);
    }

    [Fact]
    public void SettingsTurnTheMusicAndTheSoundsOffAndOn()
    {
        Play.Start();
        Play.Click("btnSettings");
        // Buttons are named by the current state, so clicking btnMusicOn turns the music off and
        // the button is then drawn as btnMusicOff.
        Play.Click("btnMusicOn");
        Assert.False(MusicPlaying);
        Play.Click("btnSoundOn");
        Assert.True(Play.Drawn("btnMusicOff") && Play.Drawn("btnSoundOff"));
        Play.Click("btnHome");
        Assert.False(MusicPlaying);
        Play.EnterLevel(1, 1);
        Play.Hold(KeyCode.Space, 1);
        Play.RunTo(1.5f);
        Assert.True(Play.Position("Horse").y > -1.5f);
        // After a jump and a short run, neither effect may sound while sounds are off.
        Assert.False(Play.Find("AudioJump").GetComponent<AudioSource>().isPlaying);
        Assert.False(Play.Find("AudioCoin").GetComponent<AudioSource>().isPlaying);
        Play.Click("btnPause");
        Play.Click("btnHome");
        Play.Click("btnSettings");
        Play.Click("btnMusicOff");
        Assert.True(MusicPlaying);
        Play.Click("btnSoundOff");
        // Clicking btnSoundOff leaves the static flag true again, after the earlier click turned
        // it off.
        Assert.True(SettingsMenu.blnSoundOn);
    }

    [Fact]
    public void WorldMenusDrawEachLevelLockedOrWithItsHorseshoes()
    {
        // Flags "11" with a final "1" unlock world 1 levels 1 and 2 and world 5 level 8 (index
        // 39); horseshoes "23" with a final "1" give those levels 2, 3 and 1.
        Play.Start(saves: "TWLevels=11" + new string('0', 37) + "1\nTWHorseshoes=23" + new string('0', 37) + "1\n");
        Play.Click("btnPlay");
        Assert.True(Play.Drawn("btnLevel1x2") && Play.Drawn("btnLevel2x3"));
        Screen.width = 1920;
        // Controls are read from the last drawn frame, so one frame must run before the new screen
        // width shows in their size.
        Play.Frames(1);
        // For example, 1920 / 7.8 gives a button about 246 pixels wide.
        Assert.Equal(1920 / 7.8f, Play.Control("btnLevel1x2").rect.width);
        for (int level = 3; level <= 8; level++)
            Assert.True(Play.Drawn("btnLevel" + level + "Locked"));
        // A locked level ignores the click and the world menu stays open.
        Play.Click("btnLevel3Locked");
        Assert.Equal("JungleMenu", Engine.sceneName);
        foreach (string menu in new[] { "DesertMenu", "SnowMenu", "IslandMenu", "DarkForestMenu" })
        {
            Play.Click("btnNext");
            Assert.Equal(menu, Engine.sceneName);
            // World 5 level 8 is the only unlock past world 1, so level 1 is locked in every later
            // world.
            Assert.True(Play.Drawn("btnLevel1Locked"));
        }
        Assert.False(Play.Drawn("btnNext"));
        Assert.True(Play.Drawn("btnLevel8x1"));
        Play.Click("btnPrevious");
        Assert.Equal("IslandMenu", Engine.sceneName);
        Play.Click("btnHome");
        Play.Click("btnPlay");
        Play.Click("btnLevel2x3");
        Assert.Equal("Jungle02", Engine.sceneName);
    }

    [Fact]
    public void JungleLevelOneOpensThroughTheStoryScreen()
    {
        Play.Start();
        Play.Click("btnPlay");
        Play.Click("btnLevel1x0");
        Assert.Equal("Story01", Engine.sceneName);
        Assert.True(Play.Drawn("imgStory"));
        Screen.width = 1920;
        Play.Frames(1);
        Assert.Equal(1920 / 7f, Play.Control("btnNext").rect.width);
        Play.Click("btnNext");
        Assert.Equal("Jungle01", Engine.sceneName);
    }

    [Fact]
    public void DataKeepsUnlocksAndHorseshoesPerWorldAndLevel()
    {
        Play.Start();
        Data.SetLevelStatus(3, 5, true);
        Data.SetHorseshoes(3, 5, 2);
        Data.SetHorseshoes(5, 8, 3);
        Assert.True(Data.GetLevelStatus(3, 5));
        // Setting index 20 must not touch its neighbours 19 and 21, and a horseshoe count does not
        // unlock a level.
        Assert.False(Data.GetLevelStatus(3, 4) || Data.GetLevelStatus(3, 6) || Data.GetLevelStatus(5, 8));
        Assert.Equal(new[] { 0, 2, 0, 3 }, new[] { Data.GetHorseshoes(3, 4), Data.GetHorseshoes(3, 5), Data.GetHorseshoes(3, 6), Data.GetHorseshoes(5, 8) });
        // Initialising existing progress and restarting keep what was saved.
        Data.InitPlayerPrefs();
        Play.Start(keepSaves: true);
        Assert.True(Data.GetLevelStatus(3, 5));
        Assert.Equal(3, Data.GetHorseshoes(5, 8));
        Data.SetLevelStatus(3, 5, false);
        Assert.False(Data.GetLevelStatus(3, 5));
        Data.DeletePlayerPrefs();
        Assert.False(PlayerPrefs.HasKey("TWLevels") || PlayerPrefs.HasKey("TWHorseshoes"));
        // Once the keys are deleted, initialising writes the default progress again: level 1 open
        // and no horseshoes.
        Data.InitPlayerPrefs();
        Assert.True(Data.GetLevelStatus(1, 1));
        Assert.Equal(0, Data.GetHorseshoes(5, 8));
    }
}
