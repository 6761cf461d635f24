/*
 * Drives the game through a scripted Run to check play end to end. Each test starts a game, issues
 * commands such as tilt, tap, touch, type and wait through Do, or steps frames directly. It then
 * asserts on saved values, reported sounds, printed screen text, the current mode and fields of
 * the controller and player scripts. PlayTests covers steering, pickups, platforms, hazards and
 * scoring, while PlayScreensTests covers pause, help, game over, calibration and the boss zone.
 * Each test builds its own Run and disposes it when its using block ends.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class PlayTests
{
    /// <summary>
    /// Looks the controller up by its scene object name; the tests read its score and tally fields
    /// directly rather than through the screen.
    /// </summary>
    static GameController GC(Run run) { return run.Find<GameController>("GC"); }
    static PlayerScript Player(Run run) { return run.Find<PlayerScript>("Player"); }

    [Fact]
    public void PlayChargesAPlayBuildsRowsAndTheCowBouncesUpwardSteeredByTilt()
    {
        // Starting play already counts as one play, so timesPlayed reads 1 and the menu text shows
        // 9 left.
        using (Run run = new Run().PlayGame())
        {
            Assert.Equal("1", run.Saved("timesPlayed"));
            Assert.Equal("9 plays left", run.Find<GUIText>("MainMenuTimesLeftText").text);
            GameController gc = GC(run);
            Transform cow = Player(run).transform;
            float x = cow.position.x;
            // Each tilt is held for 0.2 s of game time, and the cow must move more than 0.3 units
            // that way, so a small drift does not pass.
            run.Do("tilt 0.2", "wait 0.2");
            Assert.True(cow.position.x > x + 0.3f, "tilting right steers the cow right");
            x = cow.position.x;
            run.Do("tilt -0.2", "wait 0.2");
            Assert.True(cow.position.x < x - 0.3f, "tilting left steers the cow left");
            // Tilt is zeroed for 2 s of bouncing, by which time at least one Bounce sound must be
            // reported and the score must have risen.
            run.Do("tilt 0", "wait 2");
            Assert.Contains(run.Reports, r => r.Value.StartsWith("sound Bounce"));
            Assert.True(gc.TotalScore > 0);
            // The optional space lets the check pass however the score is padded, while [1-9]
            // rejects a score of zero.
            Assert.Matches("text GuiScoreText: Score: ?[1-9]", run.Screen);
            Assert.Contains("text GuiHeightText: Height:", run.Screen);
            // More than two platform clones must sit over 3 units above the cow, showing rows are
            // laid ahead of it.
            Assert.True(EngineHost.Objects.Count(o => o.name == "Platform(Clone)" && o.transform.position.y > cow.position.y + 3) > 2, "rows are laid above the cow");
            Camera camera = gc.MainCamera;
            Assert.True(Math.Abs(camera.transform.position.y - cow.position.y) < 8, "the camera follows the cow");
        }
    }

    [Theory]
    [InlineData("Spring")]
    [InlineData("PogoStick")]
    [InlineData("Wings")]
    [InlineData("Helicopter")]
    [InlineData("Haystack")]
    [InlineData("HorseCostume")]
    public void EachPickupDoesWhatThePlayerScriptDoesForIt(string kind)
    {
        using (Run run = new Run().PlayGame())
        {
            PlayerScript cow = Player(run);
            GameController gc = GC(run);
            MonoBehaviour item = run.Put(kind, -0.5f);
            // DescribeScene returns a comma-separated list, and the item counts as drawn if some
            // entry starts with its kind, ignoring case.
            Assert.Contains(run.Game.DescribeScene().Split(", "), art => art.StartsWith(kind, StringComparison.OrdinalIgnoreCase));
            // After 0.3 s the cow has met the item; each case checks the player flag and that the
            // matching tally is exactly 1.
            run.Game.Wait(0.3f);
            switch (kind)
            {
                case "Spring": Assert.Equal(1, gc.SBTotalSprings); break;
                case "PogoStick": Assert.True(cow.hasPogoStick); Assert.Equal(1, gc.SBTotalPogoSticks); break;
                case "Wings": Assert.True(cow.hasCowWings); Assert.Equal(1, gc.SBTotalWings); break;
                case "Helicopter":
                    Assert.True(cow.hasAHelicopter); Assert.Equal(1, gc.SBTotalHelicopters);
                    // Once the cow lets go, the helicopter flies off and goes back to the pool's place.
                    HelicopterScript heli = (HelicopterScript)item;
                    // The 6 s wait must cover both the carried time and the flight away;
                    // Assert.Equal uses Vector3.Equals, so the return position must match exactly.
                    run.Game.Wait(6);
                    Assert.False(cow.hasAHelicopter);
                    Assert.True(heli.HelicopterIsAvailable);
                    Assert.Equal(heli.holdHelicopterStartPos, heli.myTransform.position);
                    break;
                // Both shield pickups also set isProtected, which the protected-hit test below
                // depends on.
                case "Haystack": Assert.True(cow.hasHaystack && cow.isProtected); Assert.Equal(1, gc.SBTotalHaystacks); break;
                case "HorseCostume": Assert.True(cow.hasHorseCostume && cow.isProtected); Assert.Equal(1, gc.SBTotalHorseCostumes); break;
            }
        }
    }

    [Fact]
    public void BetsysFirstMessageShowsOnceTheCowPasses250Feet()
    {
        using (Run run = new Run().PlayGame())
        {
            GameController gc = GC(run);
            Rigidbody cow = run.Find<Rigidbody>("Player");
            // Springs from the game's pool, each time the cow starts to fall, carry it up fast.
            for (int i = 0; i < 80 && !run.Game.Printed.Any(l => l.Contains("A message from Betsy")); i++)
            {
                if (cow.velocity.y < 0) run.Put("Spring", -0.5f);
                run.Game.Wait(0.25f);
            }
            Assert.True(gc.TotalHeight > 250);
            // Takes printed lines up to the first whose Height reading is 250 or more, keeping
            // lines with no reading. None of them may carry the message. For example, lines
            // Height:120, then Betsy, then Height:260 fail, because the Betsy line comes before
            // the threshold.
            Assert.DoesNotContain(run.Game.Printed.TakeWhile(l => { Match m = Regex.Match(l, @"Height:(\d+)"); return !m.Success || int.Parse(m.Groups[1].Value) < 250; }), l => l.Contains("A message from Betsy"));
            run.Game.Wait(3);
            // Three more seconds let the message body follow its title.
            Assert.Contains(run.Game.Printed, l => l.Contains("feet already!"));
        }
    }

    [Theory]
    [InlineData("normal")]
    [InlineData("moving")]
    [InlineData("breakable")]
    [InlineData("disintegrating")]
    public void TheCowLandsOnEachKindOfPlatformAsItsRulesSay(string kind)
    {
        using (Run run = new Run().PlayGame())
        {
            Rigidbody cow = run.Find<Rigidbody>("Player");
            while (cow.velocity.y > -2) run.Game.Frame();
            PlatformScript platform = (PlatformScript)run.Put("Platform", -0.6f);
            if (kind == "breakable") platform.setIsBreakable();
            if (kind == "disintegrating") platform.setDoesDisintegrate(false);
            if (kind == "moving") platform.setIsMovable(1, -2, 2, 1, 1);
            // The starting x is saved so the moving case can show the platform has shifted.
            float x = platform.myTransform.position.x;
            Renderer image = platform.myImage.GetComponent<Renderer>();
            float highest = cow.velocity.y;
            // Keeps the highest vertical speed across 18 frames. A bounce pushes it above 5, while
            // a breakable platform leaves it negative.
            for (int i = 0; i < 18; i++) { run.Game.Frame(); highest = Math.Max(highest, cow.velocity.y); }
            if (kind == "breakable")
            {
                Assert.True(highest < 0, "a breakable platform gives way");
                Assert.Contains(run.Reports, r => r.Value.StartsWith("sound Crack"));
                return;
            }
            Assert.True(highest > 5, "the cow bounces");
            // A disintegrating platform must have hidden its image after the bounce.
            if (kind == "disintegrating") Assert.False(image.enabled);
            if (kind == "moving") Assert.NotEqual(x, platform.myTransform.position.x);
        }
    }

    [Theory]
    [InlineData("Grinder")]
    [InlineData("ElectricFence")]
    [InlineData("Grill")]
    [InlineData("Butcher")]
    [InlineData("TRex")]
    [InlineData("MeatFactory")]
    [InlineData("Tornado")]
    public void EachHazardEndsTheGameThroughItsDeathRoutine(string kind)
    {
        using (Run run = new Run().PlayGame())
        {
            GameController gc = GC(run);
            // The printed-line count is taken first so the fade check later reads only lines
            // printed after the hazard.
            int printed = run.Game.Printed.Count;
            run.Put(kind, 0);
            Assert.Contains(run.Game.DescribeScene().Split(", "), art => art.StartsWith(kind, StringComparison.OrdinalIgnoreCase));
            run.Game.Wait(0.5f);
            // Reads the tally by reflection, so each kind needs a public float field named
            // SBTotalDeathsBy plus the kind. If the field is missing, GetField returns null and
            // the test fails with a null reference.
            Assert.Equal(1f, (float)typeof(GameController).GetField("SBTotalDeathsBy" + kind).GetValue(gc));
            Assert.False(Player(run).isActive);
            // 12 s covers the death routine and the fade into the game-over mode.
            run.Game.Wait(12);
            Assert.Equal("GMGameOver", run.Mode);
            // The screen fades to dark and holds there before the game-over screen.
            var shown = run.Game.Printed.Skip(printed).Where(l => l.Contains("mode: GMSaveBetsy"))
                .Select(l => new { time = float.Parse(Regex.Match(l, @"\[([\d.]+)s\]").Groups[1].Value, CultureInfo.InvariantCulture), dark = l.Contains("DarkBackgroundTexture") }).ToList();
            // Each GMSaveBetsy line yields its time from the bracketed stamp, parsed with the
            // invariant culture, and whether the dark texture was shown. The check finds the first
            // dark frame, then the first later frame without it. For example, dark at 3.1 s and
            // clear at 5.6 s gives 2.5 s, which passes.
            float dark = shown.First(s => s.dark).time;
            Assert.True(shown.First(s => s.time > dark && !s.dark).time - dark > 2, "the screen stays dark for over 2 s");
        }
    }

    [Fact]
    public void AProtectedHitScoresAndDropsTheProtection()
    {
        using (Run run = new Run().PlayGame())
        {
            PlayerScript cow = Player(run);
            GameController gc = GC(run);
            run.Put("Haystack", -0.5f);
            run.Game.Wait(0.3f);
            Assert.True(cow.isProtected);
            // The score is recorded after the pickup, so only the hit's points are measured.
            float score = gc.TotalScore;
            ButcherScript butcher = (ButcherScript)run.Put("Butcher", 0);
            run.Game.Wait(1);
            Assert.False(cow.isProtected);
            Assert.Equal(0f, gc.SBTotalDeathsByButcher);
            // At least the butcher's ScoreAmt must be added; other points may arrive in the same
            // second, hence the greater-or-equal check.
            Assert.True(gc.TotalScore >= score + butcher.ScoreAmt);
            // The mode is still GMSaveBetsy, so the protected hit did not end the game.
            Assert.Equal("GMSaveBetsy", run.Mode);
        }
    }

    [Fact]
    public void FallingOffTheBottomEndsTheGameAsRoadKill()
    {
        using (Run run = new Run().PlayGame())
        {
            // With every platform taken away, nothing is left to land on.
            foreach (PlatformScript platform in EngineHost.Objects.Select(o => o.GetComponent<PlatformScript>()).Where(p => p != null))
                platform.isAvailable(-1, -1, true, Vector3.zero);
            // 15 s is enough for the cow to fall past the bottom and the game to reach game over.
            run.Do("wait 15");
            Assert.Equal(1f, GC(run).SBTotalDeathsByRoadKill);
            Assert.Contains(run.Reports, r => r.Value.StartsWith("sound MooScreechAudio"));
            Assert.Equal("GMGameOver", run.Mode);
        }
    }

    [Fact]
    public void ATapFiresACowPieAndAHitOnAHazardScores()
    {
        using (Run run = new Run().PlayGame())
        {
            GameController gc = GC(run);
            GrillScript grill = (GrillScript)run.Put("Grill", 2.5f);
            float score = gc.TotalScore, pies = gc.SBTotalCowPies;
            Camera cam = gc.MainCamera;
            Vector3 at = grill.myTransform.position - cam.transform.position;
            float half = cam.orthographicSize;
            // Turns the grill's offset from an orthographic camera into screen pixels.
            // orthographicSize is half the view height in world units, and half the width is that
            // times the aspect ratio. For example, on a 640x960 screen with size 5 and offset (1,
            // 2): x = 320 + 1/(5*640/960)*320 = 416 and y = 480 + 2/5*480 = 672.
            float x = Screen.width / 2f + at.x / (half * Screen.width / Screen.height) * Screen.width / 2f;
            float y = Screen.height / 2f + at.y / half * Screen.height / 2f;
            // Invariant formatting keeps a dot as the decimal separator, so the touch command
            // parses in any culture.
            run.Do(FormattableString.Invariant($"touch {x} {y}"));
            Assert.Contains(run.Reports, r => r.Value.StartsWith("sound CowPieShotAudio"));
            Assert.Equal(pies + 1, gc.SBTotalCowPies);
            Assert.True(gc.TotalScore >= score + grill.ScoreAmt, "the hit scores");
        }
    }
}

public class PlayScreensTests
{
    [Fact]
    public void PauseFreezesTheGameThreeTimesAndATapResumes()
    {
        using (Run run = new Run().PlayGame())
        {
            // Counts the remaining pauses down from 2 to 0, matching the text shown after each of
            // the three allowed pauses.
            for (int left = 2; left >= 0; left--)
            {
                run.Do("tap GamePauseButton", "wait 1");
                Assert.Equal("GMGamePaused", run.Mode);
                Assert.Contains("text GamePausedText: " + left + " more times.", run.Screen);
                // Time scale 0 freezes the game while paused; after the resuming touch it must be
                // above 1.
                Assert.Equal(0f, Time.timeScale);
                run.Do("touch 320 600", "wait 0.2");
                Assert.Equal("GMSaveBetsy", run.Mode);
                Assert.True(Time.timeScale > 1);
            }
            // A fourth press has no pauses left, so the game stays in play.
            run.Do("tap GamePauseButton", "wait 1");
            Assert.Equal("GMSaveBetsy", run.Mode);
        }
    }

    [Fact]
    public void HelpDuringPlayShowsHowToPlayAndBackResumes()
    {
        using (Run run = new Run().PlayGame())
        {
            Rect help = run.Find<GUITexture>("HowToPlayButton").pixelInset;
            // Touches the centre of the help button's pixel inset rather than tapping it by name.
            run.Do(FormattableString.Invariant($"touch {help.x + help.width / 2} {help.y + help.height / 2}"), "wait 3");
            Assert.Equal("GMHowToPlay", run.Mode);
            Assert.Contains("text HowToPlayText1: Tilt to steer", run.Screen);
            run.Do("tap HowToPlayButtonBack", "wait 3");
            Assert.Equal("GMSaveBetsy", run.Mode);
            // The player body must be non-kinematic again, showing physics resumed on return.
            Assert.False(run.Find<Rigidbody>("Player").isKinematic);
        }
    }

    [Fact]
    public void GameOverShowsTheGameKeepsTheLocalHighScoreAndLeadsOn()
    {
        using (Run run = new Run().PlayGame())
        {
            // The game ends while the cow moves sideways; the next game's cow must not keep that.
            float startX = run.Find<Transform>("Player").position.x;
            // The play button's inset is saved so the final check shows the menu puts it back in
            // the same place.
            Rect play = run.Find<GUITexture>("MainMenuButtonPlay").pixelInset;
            run.Do("tilt 0.6", "wait 1");
            run.EndGame();
            run.Do("tilt 0");
            string screen = run.Screen;
            foreach (string label in new[] { "GameOverTextScore: ", "GameOverTextHeight: ", "GameOverTextSaves: ", "GameOverTextBounces: ", "New local high score!" })
                Assert.Contains(label, screen);
            string score = run.Find<GUIText>("GameOverTextScore").text;
            // The score shown at game over becomes the first local high score, saved under the
            // default name Player.
            Assert.Equal(score, run.Saved("HSSaveBetsy_Score1"));
            Assert.Equal("Player", run.Saved("HSSaveBetsy_Name1"));
            Assert.Contains(run.Game.Printed, l => l.Contains("CutsceneText1: Cows have a"));
            run.Do("tap GameOverNameEntryBackground", "type Daisy", "wait 1");
            Assert.Contains("text GameOverNameEntry: Daisy", run.Screen);
            Assert.Equal("Daisy", run.Saved("lastPlayerName"));
            run.Do("tap GameOverButtonPlayAgain", "wait 3");
            Assert.Equal("GMSaveBetsy", run.Mode);
            // Compared to 2 decimal places: the new cow must start at the same x despite the tilt
            // held when the last game ended.
            Assert.Equal(startX, run.Find<Transform>("Player").position.x, 2);
            Assert.Equal("2", run.Saved("timesPlayed"));
            run.EndGame();
            run.Do("tap GameOverButtonMenu", "wait 4");
            Assert.Equal("GMMainMenu", run.Mode);
            // Two plays have now been used, so the menu counts 8 left.
            Assert.Contains("text MainMenuTimesLeftText: 8 plays left", run.Screen);
            Assert.Equal(play, run.Find<GUITexture>("MainMenuButtonPlay").pixelInset);
        }
    }

    [Fact]
    public void WithNoPlaysLeftPlayIsRefusedWithTheOutOfPlaysMessage()
    {
        // The Run is seeded with tab-separated entries of f, a key and a value, giving zero plays
        // left and a stored high score.
        using (Run run = new Run("f\ttimesLeft\t0", "f\tStandardHighScores1\t1").StartGame())
        {
            Assert.Contains("text MainMenuTimesLeftText: 0 plays left", run.Screen);
            run.Do("tap MainMenuButtonPlay", "wait 1");
            Assert.Equal("GMMainMenu", run.Mode);
            Assert.Contains("text MessageTitle1: Out Of Plays", run.Screen);
        }
    }

    [Fact]
    public void CalibrationSetKeepsTheTiltResetZeroesItBackReturns()
    {
        using (Run run = new Run().StartGame())
        {
            run.Do("tap MainMenuButtonOptions", "wait 2", "tap OptionsButtonCalibration", "wait 3");
            Assert.Equal("GMCalibration", run.Mode);
            Assert.Contains("text CalibrationText: Hold the device straight", run.Screen);
            run.Do("tilt 0.25", "tap CalibrationButtonSet", "wait 0.5");
            // The held tilt of 0.25 is what Set stores, and Reset writes 0.
            Assert.Equal("0.25", run.Saved("CalibrationAmt"));
            run.Do("tap CalibrationButtonReset", "wait 0.5");
            Assert.Equal("0", run.Saved("CalibrationAmt"));
            run.Do("tap CalibrationButtonBack", "wait 3");
            Assert.Equal("GMOptions", run.Mode);
        }
    }

    [Fact]
    public void EnteringTheBossZoneStartsTheBossStage()
    {
        using (Run run = new Run().PlayGame())
        {
            GameController gc = run.Find<GameController>("GC");
            Transform boss = run.Find<Transform>("BossLevel");
            // The boss zone sits at x 50. Moving it onto the player triggers the stage, and
            // afterwards it must be back at x 50.
            Assert.Equal(50f, boss.position.x);
            boss.position = run.Find<Transform>("Player").position;
            run.Do("wait 0.5");
            // Half a second in, the stage has begun but the cow is not yet inside it; 2 s more
            // complete the entry.
            Assert.True(gc.BossLevelStarted);
            Assert.False(gc.AmInBossLevel);
            Assert.Equal(50f, boss.position.x);
            run.Do("wait 2");
            Assert.True(gc.AmInBossLevel);
        }
    }
}
