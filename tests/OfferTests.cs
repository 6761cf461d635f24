/*
 * Tests the more-plays ad offer and the no-ads purchase from the main menu and from game over.
 * Every run saves StandardHighScores1 as 1. AnswerForTests on UnityAds and on Purchaser sets the
 * outcome those services give, and the finally blocks put back AnswerForTests(2) so later tests do
 * not inherit it.
 */
using System;
using System.Reflection;
using UnityEngine;
using Xunit;

public class OfferTests
{
    /// <summary>
    /// Plays from the menu to game over, using up one play.
    /// </summary>
    static void ToGameOver(Run run)
    {
        run.Do("tap MainMenuButtonPlay", "wait 3");
        run.EndGame();
    }

    [Fact]
    public void FiveMorePlaysWithNoAdServiceAddsNothingAndSaysSo()
    {
        using (Run run = new Run("f\tStandardHighScores1\t1").StartGame())
        {
            run.Do("tap MainMenuMoreLives", "wait 0.5");
            Assert.Contains(run.Reports, r => r.Value == "ad: not watched (no ad service)");
            Assert.Contains("text MessageText: Get More Plays Failed.", run.Screen);
            Assert.Contains("text MainMenuTimesLeftText: 10 plays left", run.Screen);
        }
    }

    [Fact]
    public void AWatchedAdAddsFivePlaysFromTheMenuAndFromGameOver()
    {
        UnityAds.AnswerForTests(1);
        try
        {
            using (Run run = new Run("f\tStandardHighScores1\t1").StartGame())
            {
                run.Do("tap MainMenuMoreLives", "wait 0.5");
                Assert.Contains("text MainMenuTimesLeftText: 15 plays left", run.Screen);
                Assert.Contains("text MessageText: Thank you for watching the video! Five plays have been added.", run.Screen);
                // 15 plays less the one used by the game is 14, and the second watched ad makes
                // 19.
                ToGameOver(run);
                run.Do("tap MainMenuMoreLives", "wait 0.5");
                Assert.Equal("19", run.Saved("timesLeft"));
            }
        }
        finally { UnityAds.AnswerForTests(2); }
    }

    [Fact]
    public void NoAdsWithNoStoreLeavesTheGameUnbought()
    {
        using (Run run = new Run("f\tStandardHighScores1\t1").StartGame())
        {
            run.Do("tap PurchaseNoAds", "wait 1");
            Assert.Contains(run.Reports, r => r.Value == "purchase: not paid (no store)");
            Assert.Null(run.Saved("GamePurchased"));
        }
    }

    [Fact]
    public void ABoughtGameIsKeptAndPlaysPastTheLimitFromGameOverToo()
    {
        CompleteProject.Purchaser.AnswerForTests(1);
        try
        {
            using (Run run = new Run("f\tStandardHighScores1\t1", "f\ttimesLeft\t1").StartGame())
            {
                ToGameOver(run);
                Assert.Equal("0", run.Saved("timesLeft"));
                run.Do("tap PurchaseNoAds", "wait 1");
                Assert.Equal("1", run.Saved("GamePurchased"));
                // Checked in Printed, the lines printed over the run, rather than in the current
                // Screen.
                Assert.Contains(run.Game.Printed, l => l.Contains("text MessageTitle1: Game Purchased"));
                run.Restart();
                // timesLeft is 0 here, so reaching GMSaveBetsy shows the purchase lifts the play
                // limit.
                run.Do("tap MainMenuButtonPlay", "wait 3");
                Assert.Equal("GMSaveBetsy", run.Mode);
            }
        }
        finally { CompleteProject.Purchaser.AnswerForTests(2); }
    }
}
