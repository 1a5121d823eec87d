/*
 * Checks GameConfig: the debug flags Awake sets per build type, the debug log switches, the
 * profile's persistent save, the saved screen settings and the sound levels sent to the FMOD
 * buses. GameTest gives each test a new temp save folder, fresh singletons and fresh buses;
 * newLaunch drops the cached PlayerPrefs, so saved values must come back from their file.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class GameConfigTests : GameTest
{
    [Theory]
    [InlineData(GameConfig.BUILD_TYPE.STANDALONE, false, true, true)]
    [InlineData(GameConfig.BUILD_TYPE.STEAM, true, false, false)]
    [InlineData(GameConfig.BUILD_TYPE.MACAPPSTORE, false, true, false)]
    [InlineData(GameConfig.BUILD_TYPE.TOUCH, true, true, false)]
    [InlineData(GameConfig.BUILD_TYPE.HUMBLE_BUNDLE, false, false, true)]
    public void awakeSetsTheDebugFlagsOfTheBuild(GameConfig.BUILD_TYPE buildType, bool logEvent, bool disableSteam, bool infiniteGold)
    {
        // The flags start from fixed values so each row shows what Awake changed: for STEAM,
        // DEBUG_LOG_EVENT goes from false to true and INFINITE_GOLD from true to false.
        GameConfig.buildType = buildType;
        GameConfig.DEBUG_LOG_EVENT = false;
        GameConfig.DISABLE_STEAM = false;
        GameConfig.INFINITE_GOLD = true;

        Singleton<GameConfig>.Instance.Awake();

        Assert.Equal(logEvent, GameConfig.DEBUG_LOG_EVENT);
        Assert.Equal(disableSteam, GameConfig.DISABLE_STEAM);
        Assert.Equal(infiniteGold, GameConfig.INFINITE_GOLD);
    }

    [Fact]
    public void eachDebugLogPrintsOnlyWithItsFlag()
    {
        // Output is captured, and the console is restored before asserting, so a failing assert
        // still leaves it restored.
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        GameConfig.DEBUG_LOG_GENERAL = false;
        GameConfig.DEBUG_LOG_SOUND = true;
        GameConfig.DEBUG_LOG_EVENT = false;

        GameConfig.DebugLog("general");
        GameConfig.DebugLogSound("sound");
        GameConfig.DebugLogEvent("event");

        Console.SetOut(console);
        Assert.Equal("sound" + Environment.NewLine, output.ToString());
    }

    [Fact]
    public void aNewProfileGetsItsPersistentSaveAndAnExistingOneIsLeftAlone()
    {
        GameConfig config = Singleton<GameConfig>.Instance;
        config.idProfile = 2;
        library.achievementsEarned.Add("ACH_THE_TEAM");

        // The first call writes the new profile's save with the current earned list; the second
        // finds the file and keeps it, so ACH_THE_BEST never reaches it.
        config.createProfile();
        library.achievementsEarned.Add("ACH_THE_BEST");
        config.createProfile();

        string save = Application.persistentDataPath + "/save/profile2/persistant/persistant.txt";
        Assert.Equal(new[] { "ACH_THE_TEAM" }, File.ReadAllLines(save));
    }

    [Fact]
    public void anEarnedAchievementIsReadBackFromThePersistentSave()
    {
        // unlock writes the save; clearing the list in memory leaves the load as the only way
        // back.
        library.unlock("ACH_THE_TEAM");
        library.achievementsEarned.Clear();

        Singleton<GameSave>.Instance.loadPersistant();

        Assert.Equal(new[] { "ACH_THE_TEAM" }, library.achievementsEarned);
    }

    [Fact]
    public void theLargestResolutionIsTheDefaultUntilOneIsSaved()
    {
        // The screen starts from values no default gives, so the asserts show what
        // setDefaultResolution chose.
        Screen.SetResolution(1, 1, false);
        QualitySettings.vSyncCount = 0;

        GameConfig.setDefaultResolution();
        Assert.Equal(Screen.resolutions[Screen.resolutions.Length - 1].width, Screen.width);
        Assert.True(Screen.fullScreen);
        Assert.Equal(1, QualitySettings.vSyncCount);

        GameConfig.setFullscreen(false);
        GameConfig.setVSync(false);
        GameConfig.setResolution(new Resolution() { width = 1280, height = 720 });
        // With the cached prefs dropped, the second setDefaultResolution can find 1280x720,
        // windowed, no vsync only through the prefs file; the screen is again set against those
        // values.
        newLaunch();
        Screen.SetResolution(1, 1, true);
        QualitySettings.vSyncCount = 1;

        GameConfig.setDefaultResolution();
        Assert.Equal(new[] { 1280, 720 }, new[] { Screen.width, Screen.height });
        Assert.False(Screen.fullScreen);
        Assert.Equal(0, QualitySettings.vSyncCount);
    }

    [Fact]
    public void touchDevicesKeepTheirOwnResolution()
    {
        Application.platform = RuntimePlatform.Android;
        Screen.SetResolution(800, 600, false);

        // On a touch platform the screen is left as it is and no resolution pref is written.
        GameConfig.setDefaultResolution();

        Assert.Equal(800, Screen.width);
        Assert.False(PlayerPrefs.HasKey("resolutionX"));
    }

    /// <summary>
    /// getBus makes a bus at level 1 for a path not used yet, so an untouched bus reads 1.
    /// </summary>
    static float level(string path)
    {
        FMOD.Studio.Bus bus;
        FMOD_StudioSystem.instance.System.getBus(path, out bus);
        return bus.faderLevel;
    }

    [Fact]
    public void soundLevelsAreKeptAndPushedToTheBuses()
    {
        GameConfig.setVolume(0.5f);
        GameConfig.setSoundFX(0.25f);

        GameConfig.changeVolume(GameConfig.getVolume());
        GameConfig.changeSoundFX(GameConfig.getSoundFX());

        // The music volume also reaches the Reverb bus, and the sound effects level reaches
        // FOOTSTEPS under SFX.
        Assert.Equal(new[] { 0.5f, 0.5f }, new[] { level("bus:/MUSIC"), level("bus:/Reverb") });
        Assert.Equal(new[] { 0.25f, 0.25f }, new[] { level("bus:/SFX"), level("bus:/SFX/FOOTSTEPS") });
    }

    [Fact]
    public void noBusIsTouchedWhenSoundIsDisabled()
    {
        GameConfig.DISABLE_SOUND = true;

        GameConfig.changeVolume(0.5f);
        GameConfig.changeSoundFX(0.5f);

        Assert.Equal(new[] { 1f, 1f }, new[] { level("bus:/MUSIC"), level("bus:/SFX") });
    }
}
