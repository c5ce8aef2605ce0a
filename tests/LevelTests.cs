/*
 * Each test gets a fresh level from the constructor, drives it with Meet and Run, and checks
 * GamePlay's panels and counters, the fader and the bike's material.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Level;

public class LevelTests
{
    GamePlay game => GamePlay.instance;

    public LevelTests()
    {
        // timeScale is static and a crash lowers it, so it is reset before each build.
        Time.timeScale = 1f;
        Build();
    }

    [Fact]
    public void FirstCrashOffersReviveSecondFails()
    {
        Meet("Hurdles");
        Assert.True(game.ReviveDailogue.activeSelf && bike.GetComponent<Rigidbody>().isKinematic && Time.timeScale < 1);
        Assert.False(game.LevelFailPanel.activeSelf);
        Meet("Traffic");
        Assert.True(game.LevelFailPanel.activeSelf);
    }

    [Fact]
    public void BlinkingPassesThrough()
    {
        game.blinking = true;
        Meet("Hurdles");
        Meet("Traffic");
        Meet("CloseOvertake");
        Assert.False(game.CrackByHitImage.activeSelf);
        Assert.Equal(0f, game.LevelTime);
    }

    [Fact]
    public void BonusesCountOnceStrayTagsNone()
    {
        Meet("CheckPoint");
        Meet("CloseOvertake");
        Meet("CheckPoint");
        Meet("Tree");
        // 10 + 2 + 10: each checkpoint adds 10, the close overtake adds 2, and the stray Tree tag
        // adds nothing.
        Assert.Equal(22f, game.LevelTime);
    }

    [Fact]
    public void FinishCompletesOneSecondLater()
    {
        Meet("Destination");
        // 63 frames of 1/64 s leave the one-second delay with 1/64 s to go; the 64th frame brings
        // it to zero and shows the panel.
        Run(1f - FrameSeconds);
        Assert.False(game.LevelCompletePanel.activeSelf);
        Run(FrameSeconds);
        Assert.True(game.LevelCompletePanel.activeSelf);
    }

    [Fact]
    public void FaderFadesInThenOutAndLoads()
    {
        Assert.Equal(1f, fader.img.color.a);
        Run(2f);
        Assert.Equal(0f, fader.img.color.a);
        fader.FadeTo("Level2");
        Run(0.5f);
        Assert.Null(SceneManager.loadedScene);
        Run(0.5f);
        Assert.Equal(1f, fader.img.color.a);
        Assert.Equal("Level2", SceneManager.loadedScene);
    }

    [Fact]
    public void StartWritesCurveAmount()
    {
        Assert.Equal(new Vector4(0f, -2f, 0f, 0f), bike.GetComponent<Renderer>().sharedMaterial.GetVector("_QOffset"));
    }
}
