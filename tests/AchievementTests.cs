/*
 * Checks the achievement backend each platform gets: which ids are available with and without the
 * Necropolis DLC, which screen show opens, and which service ids Android reports. Each test sets
 * Application.platform before first touching library, since the library picks its backend when
 * made.
 */
using System;
using Prime31;
using UnityEngine;
using Xunit;

public class AchievementTests : GameTest
{
    [Fact]
    public void theNecropolisIdsAreAvailableOnlyWithTheDLC()
    {
        // The library was made on the desktop default, so this is the base engine without the DLC.
        Assert.Equal(33, library.engine.achievementsAvailable.Count);
        Assert.DoesNotContain("ACH_THE_NECROPOLIS", library.engine.achievementsAvailable);

        GameConfig.HAS_DLC_NECROPOLIS = true;
        // A new engine is built after the flag is set, and its list grows from 33 to 48 ids.
        AchievementEngine engine = new AchievementAndroid();
        Assert.Equal(48, engine.achievementsAvailable.Count);
        Assert.Contains("ACH_THE_NECROPOLIS", engine.achievementsAvailable);
    }

    [Theory]
    [InlineData(RuntimePlatform.LinuxPlayer, typeof(AchievementEngine))]
    [InlineData(RuntimePlatform.IPhonePlayer, typeof(AchievementGameCenterIOS))]
    [InlineData(RuntimePlatform.OSXPlayer, typeof(AchievementGameCenterMac))]
    public void showOpensTheInGameScreenOutsideAndroid(RuntimePlatform platform, Type backend)
    {
        Application.platform = platform;

        library.engine.showAchievementUI();

        Assert.IsType(backend, library.engine);
        Assert.Equal(GuildState.State.Achievements, GuildState.GetInstance().state);
    }

    [Fact]
    public void androidSignInReportsWhatWasEarned()
    {
        Application.platform = RuntimePlatform.Android;
        library.achievementsEarned.Add("ACH_THE_TEAM");

        library.engine.authenticate();

        Assert.True(PlayGameServices.isSignedIn());
        // Signing in reports each earned achievement again, under its service id.
        Assert.Equal(new[] { "CgkIlKiYufANEAIQAQ" }, reported);
    }

    [Fact]
    public void androidReportsAnEarnedAchievementUnderItsServiceIdOnce()
    {
        Application.platform = RuntimePlatform.Android;

        library.unlock("ACH_THE_BEST");
        // The second unlock returns early because the id is already earned, so one id is reported.
        library.unlock("ACH_THE_BEST");

        Assert.Equal(new[] { "CgkIlKiYufANEAIQBQ" }, reported);
    }

    [Fact]
    public void androidNeverReportsAnUnavailableAchievement()
    {
        Application.platform = RuntimePlatform.Android;

        library.unlock("ACH_THE_NECROPOLIS");

        Assert.Empty(reported);
    }

    [Fact]
    public void androidShowsTheServiceScreenOnlyWhenSignedIn()
    {
        Application.platform = RuntimePlatform.Android;

        // Not signed in, show falls back to the in-game screen; once signed in it uses the
        // service's screen and leaves the guild state alone.
        library.engine.showAchievementUI();
        Assert.Equal(GuildState.State.Achievements, GuildState.GetInstance().state);

        GuildState.GetInstance().changeState(GuildState.State.Guild);
        library.engine.authenticate();
        library.engine.showAchievementUI();
        Assert.Equal(GuildState.State.Guild, GuildState.GetInstance().state);
    }
}
