/*
 * Tests the high-score screen and the global score table by driving a scripted game Run against a
 * local ScoreServer. Server gives each test its own server and sets the matching URL and password
 * environment variables, and Insert posts entries the way the game does. OnHighScores and GameOver
 * bring a run to the screen or to a finished game. Setting server.Now gives each entry a chosen
 * age.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using UnityEngine;
using Xunit;

public class HighScoreTests
{
    /// <summary>
    /// Shared by server and game; Insert sends only its MD5 hex.
    /// </summary>
    const string Password = "test-password";

    /// <summary>The score server stand-in on a free loopback port, with the game pointed at it.</summary>
    static ScoreServer Server(int tableSize = 200)
    {
        // Binding port 0 lets the system pick a free port, which is read and released so
        // ScoreServer can listen on it.
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        ScoreServer server = new ScoreServer(port, Password, tableSize);
        server.Start();
        Environment.SetEnvironmentVariable("SCORE_SERVER_URL", "http://127.0.0.1:" + port + "/highscores.php");
        Environment.SetEnvironmentVariable("SCORE_SERVER_PASSWORD", Password);
        return server;
    }

    /// <summary>Sends the server a score as the game does.</summary>
    static void Insert(ScoreServer server, string name, int score)
    {
        // Lowercase hex MD5 of the password: 16 bytes printed as 32 characters with x2.
        string hash = string.Concat(System.Security.Cryptography.MD5.HashData(System.Text.Encoding.UTF8.GetBytes(Password)).Select(b => b.ToString("x2")));
        // Result blocks until the server answers, and EnsureSuccessStatusCode throws on a
        // non-success status, so a rejected insert fails the test.
        using (HttpClient client = new HttpClient())
            client.PostAsync("http://127.0.0.1:" + server.Port + "/", new FormUrlEncodedContent(new Dictionary<string, string> {
                { "action", "EN_InsertScore" }, { "hash", hash }, { "score", score.ToString() }, { "gameusername", name }, { "iphoneuniqueid", name } })).Result.EnsureSuccessStatusCode();
    }

    /// <summary>
    /// Each saved entry is a type letter, a key and a value, separated by tabs.
    /// </summary>
    static Run OnHighScores(params string[] saved)
    {
        Run run = new Run(saved).StartGame();
        run.Do("tap MainMenuButtonHighScores", "wait 3");
        Assert.Equal("GMHighScores", run.Mode);
        return run;
    }

    [Fact]
    public void TheLocalTabShowsTheSavedTableAndGameStatsTheTotals()
    {
        using (Run run = OnHighScores("s\tHSSaveBetsy_Score1\t1200", "s\tHSSaveBetsy_Name1\tDaisy", "s\tHSSaveBetsy_Date1\t12/01/2026", "f\tSBTotalGamesPlayed\t7", "f\tSBTotalDeathsByGrill\t3"))
        {
            // Rows are joined with " / " around an empty line; only slot 1 was saved, so slot 2
            // shows Player1 with score 0 and date 01/01/2010.
            Assert.Contains("label: 1. Daisy /  / 2. Player1", run.Screen);
            Assert.Contains("label: 1200 /  / 0", run.Screen);
            Assert.Contains("12/01/2026 /  / 01/01/2010", run.Screen);
            HighScoresMenu menu = run.Find<HighScoresMenu>("HighScoresDisplay");
            float top = menu.scrollVector;
            // A drag of -150 must lower scrollVector by more than 50 from where the list started.
            run.Do("drag -150");
            Assert.True(menu.scrollVector < top - 50, "a drag scrolls the list");
            run.Do("press Game Stats", "wait 1");
            // A drag that lifts over the Global tab must not press it.
            run.Do("drag -100", "wait 2");
            // Game Stats prints a label column with the value column on the next line, so each
            // value is taken at its label's index; Substring(7) drops the "label: " prefix.
            string[] printed = run.Screen.Split('\n');
            int column = Array.FindIndex(printed, l => l.StartsWith("label: ") && l.Contains("Games played"));
            string[] labels = printed[column].Substring(7).Split(" / ");
            string[] values = printed[column + 1].Substring(7).Split(" / ");
            Assert.Equal("7", values[Array.FindIndex(labels, l => l.Trim() == "Games played")]);
            Assert.Equal("3", values[Array.FindIndex(labels, l => l.Trim() == "Grill")]);
        }
    }

    [Fact]
    public void GlobalTabsShowWhatTheServerHoldsAndAnErrorWithoutIt()
    {
        using (ScoreServer server = Server())
        {
            // One fixed now makes the ages exact: 10 days, 3 days and 2 hours old, so Last Week
            // keeps Week and Fresh and Last 24 Hours keeps only Fresh.
            DateTime now = DateTime.UtcNow;
            server.Now = () => now.AddDays(-10); Insert(server, "Old", 900);
            server.Now = () => now.AddDays(-3); Insert(server, "Week", 700);
            server.Now = () => now.AddHours(-2); Insert(server, "Fresh", 500);
            // Later requests see the same fixed now that the three ages were set from.
            server.Now = () => now;
            using (Run run = OnHighScores())
            {
                run.Do("press Global", "wait 1");
                Assert.Contains("label: 1. Old /  / 2. Week /  / 3. Fresh", run.Screen);
                run.Do("press Last Week", "wait 1");
                Assert.Contains("label: 1. Week /  / 2. Fresh", run.Screen);
                run.Do("press Last 24 Hours", "wait 1");
                Assert.Contains("label: 1. Fresh", run.Screen);
                Assert.Contains("/ 2 hours ago", run.Screen);
                // Stopping the server mid-run makes the next fetch fail, which the screen shows as
                // an error label.
                server.Dispose();
                run.Do("press All Time", "wait 1");
                Assert.Contains("label: Error retrieving data", run.Screen);
            }
        }
    }

    static Run GameOver()
    {
        Run run = new Run().PlayGame();
        run.EndGame();
        return run;
    }

    [Fact]
    public void AtGameOverTheScoreGoesToTheServerAndShowsInTheGlobalTable()
    {
        using (ScoreServer server = Server())
        using (Run run = GameOver())
        {
            // Read at game over so the same text can be sought in the global table.
            string score = run.Find<GUIText>("GameOverTextScore").text;
            Assert.Contains("text GameOverHighScoreMessage: New global high score!", run.Screen);
            run.Do("tap GameOverButtonMenu", "wait 4", "tap MainMenuButtonHighScores", "wait 3", "press Global", "wait 1");
            Assert.Contains("label: 1. Player", run.Screen);
            Assert.Contains("label: " + score, run.Screen);
        }
    }

    [Fact]
    public void AFullTableTakesAHigherScoreInPlaceOfItsLowestAndNamesTheLowestToALowerOne()
    {
        // A two-entry table: against Top and Low the game's score replaces Low; against Top and
        // Mid the game is expected to score below 90000, so the message names that lowest entry.
        using (ScoreServer server = Server(2))
        {
            Insert(server, "Top", 100000);
            Insert(server, "Low", 1);
            using (Run run = GameOver())
            {
                Assert.Contains("text GameOverHighScoreMessage: New global high score!", run.Screen);
                run.Do("tap GameOverButtonMenu", "wait 4", "tap MainMenuButtonHighScores", "wait 3", "press Global", "wait 1");
                Assert.Contains("label: 1. Top /  / 2. Player", run.Screen);
            }
        }
        using (ScoreServer server = Server(2))
        {
            Insert(server, "Top", 100000);
            Insert(server, "Mid", 90000);
            using (Run run = GameOver())
                Assert.Contains("text GameOverHighScoreMessage: Lowest global high score: 90000", run.Screen);
        }
    }

    [Fact]
    public void TheMenuButtonClosesTheScreen()
    {
        using (Run run = OnHighScores())
        {
            run.Do("press #3", "wait 3");
            Assert.Equal("GMMainMenu", run.Mode);
            Assert.DoesNotContain("gui buttons", run.Screen);
        }
    }
}
