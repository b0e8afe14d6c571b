// One test for each job in ../shared/jobs.md, fed to the host as typed commands.
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test calls Host.Run, which resets Engine, PlayerPrefs, the time scale and the volume before
/// building the scene. The tests therefore share static state, and the assembly attribute above
/// keeps them from running in parallel.
/// </summary>
public class JobTests
{
    /// <summary>
    /// Feeds the commands as the lines of one input and returns everything printed. Engine.Send
    /// logs "error in" when a script method throws, so any exception in a script fails the test
    /// here.
    /// </summary>
    static string Run(string scene, params string[] commands)
    {
        var output = new StringWriter();
        Host.Run(scene, new StringReader(string.Join("\n", commands)), output);
        Assert.DoesNotContain("error in", output.ToString());
        return output.ToString();
    }

    // Each part appears after the one before it.
    static void Ordered(string output, params string[] parts)
    {
        int at = 0;
        foreach (string part in parts)
        {
            // The search resumes just past the previous match, so a part listed twice must be
            // printed twice, in that order.
            int found = output.IndexOf(part, at, System.StringComparison.Ordinal);
            Assert.True(found >= 0, $"'{part}' missing after position {at} in:\n{output}");
            at = found + part.Length;
        }
    }

    [Fact]
    public void LogoFadesInThenLoadsMain()
    {
        // Each wait is rounded to frames of 0.02 s: 0.02 is one frame, 1 is 50 and 3.8 is 190. The
        // scene must still be Logo after 4.82 s and be Main 0.4 s later.
        string output = Run("Logo", "wait 0.02", "show logo", "show logoLight", "wait 1", "show logo", "wait 3.8", "prefs", "wait 0.4", "prefs");
        // Both logo and logoLight must show alpha 0.1 after the first frame, and the newline keeps
        // a value such as 0.15 from matching.
        Ordered(output, "alpha=0.1\n", "alpha=0.1\n", "alpha=0.6", "scene=Logo", "scene=Main");
    }

    [Fact]
    public void BackgroundDriftsAndWraps()
    {
        // MainScript is built with speed 1 and a Rigidbody2D, and Frame moves a body by velocity
        // times deltaTime, so 50 frames of 0.02 at time scale 1 give x = 1.
        string output = Run("Main", "wait 1", "show MainScript", "wait 12.5", "show MainScript", "prefs");
        // After 12.5 s more, a plain drift would be at 13.5, so the expected -12.something means
        // the background was sent back; the time scale stays 1 in the menu.
        Ordered(output, "position=(1, 0, 0)", "velocity=(1, 0, 0)", "position=(-12.", "timeScale=1 ");
    }

    [Fact]
    public void SoundToggleIsSavedAndRestoredOnLoad()
    {
        // Play's load happens at the end of its own frame, and the wait then gives the new scene's
        // scripts a frame to start before soundOn and soundOff are read.
        string output = Run("Main", "wait 0.1", "press Buttons.Sound", "show soundOn", "prefs",
            "press Buttons.Play", "wait 0.1", "show soundOn", "show soundOff", "press Buttons.Sound", "prefs");
        // The toggle must mute (volume=0, Sound=1) and hide soundOn. In scene 1 the saved Sound=1
        // must already show soundOff, and pressing again must restore volume 1 and Sound=0.
        Ordered(output, "soundOn: active=False", "volume=0", "Sound=1",
            "soundOn: active=False", "soundOff: active=True", "scene=1 timeScale=2 volume=1", "Sound=0");
    }

    [Theory]
    [InlineData(120, 61)]
    [InlineData(39, 97)]
    [InlineData(40, 88)]
    public void StatsLabelsShowCountsAndBand(int deaths, int percent)
    {
        // The pref commands write PlayerPrefs before any frame has run, so the values are in place
        // when the scene's scripts first start.
        string output = Run("Main", $"pref Deaths {deaths}", "pref Jumps 3", "pref Counter 7", "wait 0.1",
            "show jumpText", "show deathText", "show levelText", "show better");
        // Counter 7 must read as 7 minutes. The deaths counts 39 and 40 sit on either side of a
        // change in the shown percentage, 97 against 88.
        Ordered(output, "\"Jumps: 3\"", $"\"Attempts: {deaths}\"", "\"Time Played: 7 min\"", $"\"You did better than: {percent}% of people \"");
    }

    [Theory]
    [InlineData(5, "Checkpoint on level 10")]
    [InlineData(40, "Final Checkpoint ! ")]
    public void CheckpointNoteNamesNextAndClears(int level, string note)
    {
        // 5.9 s is 295 frames; the note must be set at that point and be empty 0.2 s later.
        string output = Run("Main", $"pref Levels {level}", "wait 5.9", "show checkpoint1", "wait 0.2", "show checkpoint1");
        Ordered(output, $"text=\"{note}\"", "text=\"\"");
    }

    [Fact]
    public void MenuPanelsToggle()
    {
        // Buy is pressed twice, to show the panel and then hide it. Escape is sent as a key that
        // is down for one frame only.
        string output = Run("Main", "wait 0.1", "press Buttons.Buy", "show buyPanel", "press Buttons.Buy", "show buyPanel",
            "press Buttons.Icon", "show iconPanel", "show startPanel", "key Escape", "show quit", "show gameplay",
            "press Buttons.BackQuit", "show quit", "show gameplay", "press Buttons.Quit", "prefs");
        Ordered(output, "buyPanel: active=True", "buyPanel: active=False", "iconPanel: active=True", "startPanel: active=False",
            "quit: active=True", "gameplay: active=False", "quit: active=False", "gameplay: active=True");
        // The prefs command would print "scene=", so its absence shows that Quit set Engine.quit
        // and Host.Run stopped reading before the last command.
        Assert.DoesNotContain("scene=", output);
    }

    [Fact]
    public void StartOverAsksThenErases()
    {
        string output = Run("Main", "pref Jumps 5", "press Buttons.DeletePrefs", "show startOverPanel", "press Buttons.DontStartOver",
            "show startOverPanel", "prefs", "press Buttons.DeletePrefs", "press Buttons.StartOver", "show startOverPanel", "show gameplay", "prefs");
        Ordered(output, "startOverPanel: active=True", "startOverPanel: active=False", "Jumps=5",
            "startOverPanel: active=False", "gameplay: active=True", "scene=Main");
        // Everything after the last prefs line must lack Jumps=5: StartOver must clear the prefs
        // and reload Main, while DontStartOver keeps them.
        Assert.DoesNotContain("Jumps=5", output.Substring(output.LastIndexOf("scene=Main")));
    }

    [Fact]
    public void ButtonsSwitchScenes()
    {
        // Play must load scene 1 at time scale 2, and MainMenu must bring back Main at time scale
        // 1.
        string output = Run("Main", "press Buttons.Play", "wait 0.1", "prefs", "press Buttons.MainMenu", "prefs");
        Ordered(output, "scene=1 timeScale=2", "scene=Main timeScale=1");
    }

    [Fact]
    public void CharacterSelectShowsStepsAndSaves()
    {
        // Build makes ConfirmButton0 to ConfirmButton17 as children of CharacterSelect, so the
        // choice must wrap: right from 17 gives 0, and left twice from 0 gives 17 and then 16.
        string output = Run("Main", "pref CharacterSelected 17", "wait 0.1", "show ConfirmButton17", "show ConfirmButton0",
            "press CharacterSelect.Toggleright", "show ConfirmButton0", "show ConfirmButton17", "press CharacterSelect.Toggleleft",
            "press CharacterSelect.Toggleleft", "press CharacterSelect.ConfirmButton", "prefs", "show playersPanel", "show startPanel",
            "press CharacterSelect.ConfirmButton4", "prefs");
        Ordered(output, "ConfirmButton17: active=True", "ConfirmButton0: active=False", "ConfirmButton0: active=True",
            "ConfirmButton17: active=False", "CharacterSelected=16", "playersPanel: active=False", "startPanel: active=True",
            "CharacterSelected=4");
        // ConfirmButtonRandom runs in a fresh Run, and its saved choice must be one of the 18
        // buttons.
        int random = int.Parse(Regex.Match(Run("Main", "press CharacterSelect.ConfirmButtonRandom", "prefs"), @"CharacterSelected=(\d+)").Groups[1].Value);
        Assert.InRange(random, 0, 17);
    }

    [Fact]
    public void PlayTimeCountsAcrossLoadsAtRealTime()
    {
        // If scene 1 runs at time scale 2, 30 s plus 20 s of frames would already be 70 s of
        // scaled time. Counter=0 there and Counter=1 after 61 s therefore show that the count
        // follows unscaled frame time and carries over the load.
        string output = Run("Main", "wait 30", "press Buttons.Play", "wait 20", "prefs", "wait 11", "prefs");
        Ordered(output, "scene=1", "Counter=0", "Counter=1");
    }

    [Fact]
    public void BannerShowsInMainOnlyUnlessAdsRemoved()
    {
        // In three fresh runs, the banner must show in Main, not in scene 1, and not in Main once
        // Ads is 1.
        Assert.Contains("ad: banner shown", Run("Main", "wait 0.1"));
        Assert.DoesNotContain("ad: banner shown", Run("1", "wait 0.1"));
        Assert.DoesNotContain("ad: banner shown", Run("Main", "pref Ads 1", "wait 0.1"));
    }

    [Fact]
    public void InterstitialRequestedAtSixShownAtSeven()
    {
        // With DeathsAds at 6, the interstitial must be requested within the first frames. The
        // enemy contact must then show it and reset the count to 0.
        string output = Run("1", "pref DeathsAds 6", "wait 0.1", "show google", "enter Player Enemy", "wait 0.1", "prefs");
        Ordered(output, "interstitialLoaded=True", "ad: interstitial shown", "DeathsAds=0");
    }

    [Fact]
    public void PlayerRunsAndJumpsOnlyFromGround()
    {
        // Clicks are tried off the ground, while staying on Ground, and after leaving it. Only the
        // click on the ground may jump, so Jumps never reaches 2 and jumpSound prints once.
        string output = Run("1", "wait 1", "show Player", "click", "prefs", "stay Player Ground", "click", "show Player", "prefs",
            "wait 0.1", "show Player", "exit Player Ground", "click", "prefs");
        // -5.54 is -9.5 + 3.96. Frame computes deltaTime before the scripts' Start, so the
        // expected value fits a first frame at time scale 1 moving 0.04 and 49 frames at time
        // scale 2 moving 0.08 each.
        Ordered(output, "position=(-5.54, -2.84, 0)", "velocity=(2, 0, 0)", "scene=1", "sound: jumpSound", "velocity=(2, 8, 0)",
            "JumpRight=True", "Jumps=1", "JumpRight=False", "Jumps=1");
        Assert.DoesNotContain("Jumps=2", output);
        Assert.Single(Regex.Matches(output, "jumpSound"));
    }

    [Fact]
    public void JumpPowerAllowsOneAirJump()
    {
        // The particle must appear at the JumpEffect object's spot (2, -3) from Build, and of the
        // two clicks in the air only one may jump.
        string output = Run("1", "wait 0.1", "enter Player JumpPower", "show jumpParticle(Clone)", "click", "click", "prefs");
        Ordered(output, "jumpParticle(Clone): active=True position=(2, -3, 0)", "Jumps=1");
        Assert.DoesNotContain("Jumps=2", output);
    }

    [Fact]
    public void DirectionPadsFlipAndPulse()
    {
        // The scale of ChangeDirection, and then of JumpEffect, must go from Build's 0.1 to 0.15
        // on contact and back within 0.2 s. The player must turn to run left at velocity -2.
        string output = Run("1", "wait 0.1", "enter Player JumpCh", "show changeDirparticle(Clone)", "show Player", "show ChangeDirection",
            "enter Player JumpPower", "show JumpEffect", "wait 0.2", "show ChangeDirection", "show JumpEffect");
        Ordered(output, "changeDirparticle(Clone): active=True", "rightMove=False", "velocity=(-2, 0, 0)",
            "scale=(0.15, 0.15, 0)", "scale=(0.15, 0.15, 0)", "scale=(0.1, 0.1, 0)", "scale=(0.1, 0.1, 0)");
    }

    [Fact]
    public void EnemyKillsHidesAndReloads()
    {
        // After the enemy contact the player must be hidden and stopped, still hidden 1.2 s later,
        // and shown again with speed 2 after 0.1 s more. Both death counters must rise to 1.
        string output = Run("1", "wait 0.1", "enter Player Enemy", "show Player", "show lightPlayer", "show deathParticle(Clone)", "prefs",
            "wait 1.2", "show Player", "wait 0.1", "show Player");
        Ordered(output, "sound: deathSound", "speed=0", "SpriteRenderer: enabled=False", "BoxCollider2D: enabled=False",
            "lightPlayer: active=False", "deathParticle(Clone): active=True", "Deaths=1", "DeathsAds=1",
            "SpriteRenderer: enabled=False", "speed=2", "SpriteRenderer: enabled=True");
    }

    [Fact]
    public void AppearContactShowsBlocks()
    {
        // No active object has the tag, so Contact makes a new object named Appear23. It must be
        // hidden, appear22 and appear23 (hidden by Build) must be shown, and appear24 must stay
        // hidden.
        string output = Run("1", "wait 0.1", "enter Player Appear23", "show appear23", "show appear22", "show Appear23", "show appear24");
        Ordered(output, "sound: popSound", "appear23: active=True", "appear22: active=True", "Appear23: active=False", "appear24: active=False");
    }

    [Theory]
    [InlineData(1, "True")]
    [InlineData(6, "False")]
    public void TeleportShrinksMovesAndRestores(int n, string facesRight)
    {
        // Build puts teleportN at (N, 1, 0), so the player must be there at scale 0.1 and stopped,
        // then back at scale 0.3 and speed 2 after 0.3 s. Pad 6 leaves it facing left.
        string output = Run("1", "wait 0.1", $"enter Player Teleport{n}", "show Player", "wait 0.3", "show Player");
        Ordered(output, "sound: teleportSound", $"position=({n}, 1, 0) scale=(0.1, 0.1, 0)", "speed=0",
            "scale=(0.3, 0.3, 0)", $"speed=2 jump=8 rightMove={facesRight}");
    }

    [Fact]
    public void NextContactDropsTheNextLevel()
    {
        // Build tags next1 as Next and nextN as NextN, and hides level and next objects numbered 2
        // to 99. Each Next contact must bring the following level in.
        string output = Run("1", "wait 0.1", "enter Player Next", "show level1", "show level2", "show levelsText", "wait 0.4",
            "show level1", "wait 0.4", "show level1", "show Player", "wait 1", "show next1", "show next2",
            "enter Player Next3", "wait 2", "show cam", "enter Player Next4", "wait 2", "show cam");
        // level1 must be gone after 0.8 s and the player back at its start (-9.5, -2.84). The
        // camera must turn to about 179.9 degrees after Next3 and back to about 0 after Next4.
        Ordered(output, "sound: dropSound", "gravityScale=-3", "level2: active=True", "gravityScale=3", "text=\"Level 2 \"",
            "level1: active=True", "no object named level1", "position=(-9.5, -2.84, 0)", "next1: active=False", "next2: active=True",
            "rotation=(0, 0, 179.9", "rotation=(0, 0, 0.0");
    }

    [Fact]
    public void CheckpointIsSavedAndGameStartsThere()
    {
        // Next4 must save Levels=5 and clear the note within 2.6 s. The second run starts at
        // Levels 20 and expects level20 and next20 shown, next1 hidden, and the player at (9.46,
        // -2.84) facing left.
        string output = Run("1", "wait 0.1", "enter Player Next4", "show checkpointText", "prefs", "wait 2.6", "show checkpointText");
        Ordered(output, "sound: checkpointSound", "text=\"Checkpoint Saved !\"", "Levels=5", "text=\"\"");
        output = Run("1", "pref Levels 20", "wait 0.02", "show level20", "show next20", "show next1", "show levelsText", "show Player");
        Ordered(output, "level20: active=True", "gravityScale=3", "next20: active=True", "next1: active=False",
            "text=\"Level 20\"", "position=(9.46, -2.84, 0)", "rightMove=False");
    }

    [Fact]
    public void LastContactShowsWinPanel()
    {
        // The Next45 contact must show winPanel and remove level45 within 0.6 s.
        string output = Run("1", "wait 0.1", "enter Player Next45", "show winPanel", "show level45", "wait 0.6", "show level45");
        Ordered(output, "winPanel: active=True", "gravityScale=-3", "no object named level45");
    }

    [Fact]
    public void PauseFreezesAndResumesAtDoubleSpeed()
    {
        // At time scale 0 deltaTime is 0, so neither bodies nor waits advance and the player stays
        // at -9.14 across wait 1. That value is -9.5 + 0.04 + 4 × 0.08 after the first five
        // frames.
        string output = Run("1", "wait 0.1", "press Buttons.Pause", "show Player", "show pausedPanel", "show gameplay", "prefs",
            "wait 1", "show Player", "press Buttons.UnPause", "show Player", "prefs", "key Escape", "show pausedPanel", "prefs",
            "key Escape", "show gameplay", "prefs");
        // Escape must toggle pause both ways, with time scale 0 while paused and 2 while running.
        Ordered(output, "position=(-9.14, -2.84, 0)", "Player: enabled=False", "pausedPanel: active=True", "gameplay: active=False",
            "timeScale=0", "position=(-9.14, -2.84, 0)", "Player: enabled=True", "timeScale=2",
            "pausedPanel: active=True", "timeScale=0", "gameplay: active=True", "timeScale=2");
    }

    [Fact]
    public void EnemyLandingShakesCamera()
    {
        // The Ground object receives the enemy contact. The particle's x of 3.36 is the enemy's 3
        // plus 0.36 from five frames at speed 2, as for the player.
        string output = Run("1", "wait 0.1", "show Enemy", "enter Ground Enemy", "show particles(Clone)", "show cam",
            "wait 0.02", "show cam", "wait 0.5", "show cam");
        // CameraShake adds scaled deltaTime. At time scale 2, the contact frame and one 0.02 wait
        // give 0.08, under 0.3, so the camera still shakes; within 0.5 s more it passes 0.3 and
        // returns to (0, 0, -10).
        Ordered(output, "velocity=(2, 0, 0)", "particles(Clone): active=True position=(3.36, 1.5, 0)", "testPosition=True",
            "testPosition=True", "position=(0, 0, -10) scale=(1, 1, 1) rotation=(0, 0, 0)\n  CameraShake: enabled=True testPosition=False");
        // At least one of the two reads taken while shaking must be away from the start position.
        Assert.Matches(@"cam: active=True position=\((?!0, 0, -10\))", output);
    }
}
