/*
 * Tests the two loading screens: Start(false) brings up the first loader and Start(true) the game
 * loader, each checked for what it shows, plays and when it asks for the level.
 */
extern alias loader;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class LoaderTests
{
    [Fact]
    public void FirstLoaderFlashesPlaysTheSoundAndAsksForTheLevel()
    {
        using (Run run = new Run().Start(false))
        {
            var image = EngineHost.Objects.Single(o => o.name == "LoadingTexture").GetComponent<UnityEngine.UI.Image>();
            var shown = new List<string>();
            // Records a sprite only when it differs from the last, so shown is the order of
            // distinct images over 150 frames; no sprite counts as an empty name.
            for (int frame = 0; frame < 150; frame++)
            {
                run.Game.Frame();
                string sprite = image.sprite ? image.sprite.name : "";
                if (shown.Count == 0 || shown[shown.Count - 1] != sprite) shown.Add(sprite);
            }
            Assert.Equal(new[] { "LoadingDark", "LoadingLogo", "LoadingDark", "LoadingLogo", "LoadingDark", "LoadingLogo", "LoadingDark", "LoadingLogo" }, shown);
            Assert.Contains(run.Reports, r => r.Value == "sound electricity plays at volume 0.5, looping");
            Assert.InRange(run.TimeOf("level \"SaveBetsy\""), 2.3f, 2.35f);
        }
    }

    [Fact]
    public void FirstLoaderLowersASavedFullVolume()
    {
        // A saved SoundFXVolume of 1 must give 0.25, not the 0.5 heard with no setting.
        using (Run run = new Run("f\tSoundFXVolume\t1").Start(false))
        {
            run.Game.Wait(1);
            Assert.Contains(run.Reports, r => r.Value == "sound electricity plays at volume 0.25, looping");
        }
    }

    [Fact]
    public void GameLoaderScalesInsetsToTheScreenAndAsksForTheLevelAfterASecond()
    {
        using (Run run = new Run().Start(true))
        {
            run.Game.Wait(0.5f);
            GUITexture texture = EngineHost.Objects.Single(o => o.name == "LoadingTexture").GetComponent<GUITexture>();
            Assert.Equal(new Rect(0, 0, 640, 960), texture.pixelInset);
            Assert.True(texture.enabled);
            run.Game.Wait(1);
            // After 1.5 seconds of waiting, the level request is expected between 1 and 1.05
            // seconds.
            Assert.InRange(run.TimeOf("level \"SaveBetsy\""), 1f, 1.05f);
        }
    }
}
