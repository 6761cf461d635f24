using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class PlayTests
{
    /// <summary>A game under way: started from the menu's Play button, the cow bouncing.</summary>
    static Run Playing(params string[] saved)
    {
        Environment.SetEnvironmentVariable("RANDOM_SEED", "2");
        Run run = new Run(saved).StartGame();
        run.Do("tap MainMenuButtonPlay", "wait 3");
        Assert.Equal("GMSaveBetsy", run.Mode);
        return run;
    }

    static GameController GC(Run run) { return run.Find<GameController>("GC"); }
    static PlayerScript Player(Run run) { return run.Find<PlayerScript>("Player"); }

    /// <summary>Takes a free item of this kind from the game's pool and sets it where the game
    /// would, at this offset from the cow.</summary>
    static T Put<T>(Run run, string kind, float dy) where T : MonoBehaviour
    {
        T script = EngineHost.Objects.Where(o => o.name == kind + "Collider" && o.transform.parent.name == kind + "(Clone)")
            .Select(o => o.GetComponent<T>()).First(s => (bool)typeof(T).GetFields().First(f => f.Name.EndsWith("IsAvailable", StringComparison.OrdinalIgnoreCase)).GetValue(s));
        Vector3 p = Player(run).transform.position;
        typeof(T).GetMethod("isAvailable").Invoke(script, new object[] { -1f, -1f, false, new Vector3(p.x, p.y + dy, 0) });
        return script;
    }

    [Fact]
    public void PlayChargesAPlayBuildsRowsAndTheCowBouncesUpwardSteeredByTilt()
    {
        using (Run run = Playing())
        {
            Assert.Equal("1", run.Saved("timesPlayed"));
            Assert.Equal("9 plays left", run.Find<GUIText>("MainMenuTimesLeftText").text);
            GameController gc = GC(run);
            Transform cow = Player(run).transform;
            float x = cow.position.x;
            run.Do("tilt 0.2", "wait 0.2");
            Assert.True(cow.position.x > x + 0.3f, "tilting right steers the cow right");
            x = cow.position.x;
            run.Do("tilt -0.2", "wait 0.2");
            Assert.True(cow.position.x < x - 0.3f, "tilting left steers the cow left");
            run.Do("tilt 0", "wait 2");
            Assert.Contains(run.Reports, r => r.Value.StartsWith("sound Bounce"));
            Assert.True(gc.TotalScore > 0);
            Assert.Matches("text GuiScoreText: Score: ?[1-9]", run.Screen);
            Assert.Contains("text GuiHeightText: Height:", run.Screen);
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
        using (Run run = Playing())
        {
            PlayerScript cow = Player(run);
            GameController gc = GC(run);
            Type script = typeof(GameController).Assembly.GetType(kind + "Script");
            typeof(PlayTests).GetMethod("Put", BindingFlags.NonPublic | BindingFlags.Static).MakeGenericMethod(script).Invoke(null, new object[] { run, kind, -0.5f });
            run.Game.Wait(0.3f);
            switch (kind)
            {
                case "Spring": Assert.Equal(1, gc.SBTotalSprings); break;
                case "PogoStick": Assert.True(cow.hasPogoStick); Assert.Equal(1, gc.SBTotalPogoSticks); break;
                case "Wings": Assert.True(cow.hasCowWings); Assert.Equal(1, gc.SBTotalWings); break;
                case "Helicopter": Assert.True(cow.hasAHelicopter); Assert.Equal(1, gc.SBTotalHelicopters); break;
                case "Haystack": Assert.True(cow.hasHaystack && cow.isProtected); Assert.Equal(1, gc.SBTotalHaystacks); break;
                case "HorseCostume": Assert.True(cow.hasHorseCostume && cow.isProtected); Assert.Equal(1, gc.SBTotalHorseCostumes); break;
            }
        }
    }
}
