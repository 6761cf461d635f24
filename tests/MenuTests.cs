/*
 * Tests the main menu and its sub-screens through a scripted game Run: menu text and animation,
 * How to Play, the options toggles and name entry, resetting high scores and the language choice.
 * Each test taps named objects and waits for transitions. It then checks run.Mode, the printed
 * run.Screen and the values from run.Saved, and uses run.Restart to show what survives a restart.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void MainMenuShowsAfterTheLoaderWithItsOffersAndAnimation()
    {
        using (Run run = new Run().StartGame())
        {
            string screen = run.Screen;
            Assert.Contains("text MainMenuTimesLeftText: 10 plays left", screen);
            Assert.Contains("text PurchaseNoAdsText: No / Ads!", screen);
            Assert.Contains("text MainMenuMoreLivesText: Five / More / Plays!", screen);
            Assert.Contains("text MainMenuLanguageText: English", screen);
            // The bracketed frame is the LocalizationMap frame a button shows; the language loop
            // below expects Play at frame 2 + 4 × (i − 1), so English (i = 1) is 2.
            Assert.Contains("MainMenuButtonPlay [LocalizationMap frame 2]", screen);
            var eyes = new HashSet<string>();
            var tail = new HashSet<string>();
            bool flames = false;
            // Over 600 frames distinct material names are collected: the eyes need two, the tail
            // three, and the flames must emit in at least one frame.
            for (int i = 0; i < 600; i++)
            {
                run.Game.Frame();
                eyes.Add(run.Find<Renderer>("CowEyes").sharedMaterial.name);
                tail.Add(run.Find<Renderer>("CowTail").sharedMaterial.name);
                flames |= run.Find<ParticleEmitter>("GrillFlames").emit;
            }
            Assert.True(eyes.Count > 1, "the cow blinks");
            Assert.True(tail.Count > 2, "the tail wags");
            Assert.True(flames, "the grill flares");
        }
    }

    [Fact]
    public void HowToPlayOpensFromTheMenuAndBackReturns()
    {
        using (Run run = new Run().StartGame())
        {
            run.Do("tap HowToPlayButton", "wait 3");
            Assert.Equal("GMHowToPlay", run.Mode);
            Assert.Contains("text HowToPlayText1: Tilt to steer", run.Screen);
            run.Do("tap HowToPlayButtonBack", "wait 3");
            Assert.Equal("GMMainMenu", run.Mode);
            Assert.DoesNotContain("HowToPlayText1", run.Screen);
            // The leading space and trailing comma match the button itself, not
            // HowToPlayButtonBack.
            Assert.Contains(" HowToPlayButton,", run.Screen);
        }
    }

    [Fact]
    public void OptionsToggleShowTheirStateKeepTheNameAndSurviveARestart()
    {
        using (Run run = new Run().StartGame())
        {
            run.Do("tap MainMenuButtonOptions", "wait 2");
            Assert.Equal("GMOptions", run.Mode);
            Assert.Contains("OptionsButtonSoundsOn [LocalizationMap frame 385], OptionsButtonSoundsOff [LocalizationMap frame 388]", run.Screen);
            run.Do("tap OptionsButtonSoundsOff", "tap OptionsButtonFactsOff", "tap OptionsButtonMessagesOff", "tap OptionsButtonScoresSubmitOff", "wait 1");
            // Sounds off swaps the pair from 385 and 388 to 387 and 386; the same 387/386 pattern
            // marks score submit as off after the restart.
            Assert.Contains("OptionsButtonSoundsOn [LocalizationMap frame 387], OptionsButtonSoundsOff [LocalizationMap frame 386]", run.Screen);
            run.Do("tap OptionsNameEntryBackground", "type Bessie the Bouncing Cow", "wait 1");
            // The name is cut to its first 15 characters: "Bessie the Boun".
            Assert.Contains("text OptionsNameEntry: Bessie the Boun", run.Screen);
            run.Do("tap OptionsButtonBack", "wait 3");
            Assert.Equal("GMMainMenu", run.Mode);

            run.Restart();
            // All four options read back as "0" after the restart.
            foreach (string key in new[] { "SoundFXVolume", "ShowFacts", "ShowMessages", "ScoreSubmitAuto" }) Assert.Equal("0", run.Saved(key));
            run.Do("tap MainMenuButtonOptions", "wait 2");
            Assert.Contains("OptionsButtonScoreSubmitAuto [LocalizationMap frame 387], OptionsButtonScoresSubmitOff [LocalizationMap frame 386]", run.Screen);
            Assert.Contains("text OptionsNameEntry: Bessie the Boun", run.Screen);
            // A second tap within the first one's colour flash: the button still gets its colour back.
            GUITexture soundsOn = run.Find<GUITexture>("OptionsButtonSoundsOn");
            // Read before the taps so the colour after the flash can be compared with it.
            float blue = soundsOn.color.b;
            run.Do("tap OptionsButtonSoundsOn", "tap OptionsButtonSoundsOn", "wait 2");
            Assert.Contains("OptionsButtonSoundsOn [LocalizationMap frame 385], OptionsButtonSoundsOff [LocalizationMap frame 388]", run.Screen);
            Assert.Equal("1", run.Saved("SoundFXVolume"));
            Assert.Equal(blue, soundsOn.color.b);
        }
    }

    [Fact]
    public void ResetHighScoresNoKeepsThemAndYesClearsTableAndStatistics()
    {
        // Only slot 1 of the table and two statistics are saved; the date text is never checked.
        using (Run run = new Run("s\tHSSaveBetsy_Score1\t1200", "s\tHSSaveBetsy_Name1\tDaisy", "s\tHSSaveBetsy_Date1\t2026-12-01", "f\tSBTotalGamesPlayed\t7", "f\tSBHighestScore\t1200").StartGame())
        {
            run.Do("tap MainMenuButtonOptions", "wait 2", "tap OptionsButtonResetScores", "wait 2");
            Assert.Equal("GMResetHighScores", run.Mode);
            Assert.Contains("text ResetScoresText1: This will", run.Screen);
            run.Do("tap ResetHighScoresButtonNo", "wait 2");
            Assert.Equal("GMOptions", run.Mode);
            Assert.Equal("1200", run.Saved("HSSaveBetsy_Score1"));
            Assert.Equal("7", run.Saved("SBTotalGamesPlayed"));

            run.Do("tap OptionsButtonResetScores", "wait 2", "tap ResetHighScoresButtonYes", "wait 2");
            Assert.Equal("GMOptions", run.Mode);
            // Yes deletes the table keys, so Saved gives null, while statistics are kept as "0".
            Assert.Null(run.Saved("HSSaveBetsy_Score1"));
            Assert.Null(run.Saved("HSSaveBetsy_Name1"));
            Assert.Equal("0", run.Saved("SBTotalGamesPlayed"));
            Assert.Equal("0", run.Saved("SBHighestScore"));
        }
    }

    [Fact]
    public void EachLanguageButtonSwitchesTheMenusAndTheChoiceIsKept()
    {
        string[] names = { "English", "中文", "Deutsch", "Français", "Italiano", "Español", "한국어", "日本語" };
        string[] codes = { "EN", "ZH", "DE", "FR", "IT", "ES", "KO", "JA" };
        using (Run run = new Run().StartGame())
        {
            // Counting down from 8 makes the first tap a real change away from the default English
            // and ends back on English.
            for (int i = 8; i >= 1; i--)
            {
                run.Do("tap MainMenuLanguageSelect", "wait 2");
                Assert.Equal("GMLanguageSelect", run.Mode);
                run.Do("tap LanguageSelectButton" + i, "wait 3");
                Assert.Equal("GMMainMenu", run.Mode);
                Assert.Contains("text MainMenuLanguageText: " + names[i - 1], run.Screen);
                // German, i = 3, expects Play at frame 2 + 4 × 2 = 10.
                Assert.Contains("MainMenuButtonPlay [LocalizationMap frame " + (2 + 4 * (i - 1)) + "]", run.Screen);
                Assert.Equal(codes[i - 1], run.Saved("CurrentLanguageCode"));
            }
            // Deutsch is picked last, so after the restart both its name and German menu text must
            // come back.
            run.Do("tap MainMenuLanguageSelect", "wait 2", "tap LanguageSelectButton3", "wait 3");
            run.Restart();
            Assert.Contains("text MainMenuLanguageText: Deutsch", run.Screen);
            Assert.Contains("text MainMenuTimesLeftText: Noch 10 Spiele", run.Screen);
        }
    }
}
