using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Prime31;
using UnityEngine;
using Xunit;

// The game keeps its state in singletons and statics.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a first launch on a clean desktop machine: a new save folder, new
/// singletons, no signed-in player, and records the ids the service accepts.
/// </summary>
public class GameTest
{
    protected List<string> reported = new List<string>();

    public GameTest()
    {
        Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
        Application.platform = RuntimePlatform.WindowsPlayer;
        foreach (Type type in new[] { typeof(GameConfig), typeof(GameSave), typeof(MetaGame), typeof(GuildState), typeof(ProfileSettings), typeof(AchievementLibrary) })
            setStatic(typeof(Singleton<>).MakeGenericType(type), "instance", null);
        newLaunch();
        setStatic(typeof(PlayGameServices), "playerId", null);
        setStatic(typeof(PlayGameServices), "achievementsUnlocked", new List<string>());
        GPGManager.authenticationSucceededEvent = null;
        GPGManager.authenticationFailedEvent = null;
        GPGManager.unlockAchievementFailedEvent = null;
        GPGManager.unlockAchievementSucceededEvent = (id, newUnlock) => reported.Add(id);
        FMOD_StudioSystem.instance = new FMOD_StudioSystem();
        GameConfig.buildType = GameConfig.BUILD_TYPE.TOUCH;
        GameConfig.simulateControl = GameConfig.Simulate.None;
        GameConfig.HAS_DLC_NECROPOLIS = false;
        GameConfig.DISABLE_SOUND = false;
    }

    /// <summary>
    /// PlayerPrefs are read again from their file, as on the next launch.
    /// </summary>
    protected static void newLaunch()
    {
        setStatic(typeof(PlayerPrefs), "prefs", null);
    }

    static void setStatic(Type type, string field, object value)
    {
        type.GetField(field, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, value);
    }

    protected static AchievementLibrary library
    {
        get { return Singleton<AchievementLibrary>.Instance; }
    }
}
