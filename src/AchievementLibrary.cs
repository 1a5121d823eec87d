using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps the achievements the player has earned and reports them through the platform's backend.
/// </summary>
public class AchievementLibrary : Singleton<AchievementLibrary>
{
    public AchievementEngine engine;

    /// <summary>
    /// Written and read back by the persistent save of GameSave.
    /// </summary>
    public List<string> achievementsEarned = new List<string>();

    public AchievementLibrary()
    {
        switch (Application.platform)
        {
            case RuntimePlatform.Android:
                engine = new AchievementAndroid();
                break;

            case RuntimePlatform.IPhonePlayer:
                engine = new AchievementGameCenterIOS();
                break;

            case RuntimePlatform.OSXPlayer:
                engine = new AchievementGameCenterMac();
                break;

            default:
                engine = new AchievementEngine();
                break;
        }
    }

    /// <summary>
    /// An achievement earned for the first time is saved, then reported.
    /// </summary>
    public void unlock(string achievement)
    {
        if (achievementsEarned.Contains(achievement))
            return;

        achievementsEarned.Add(achievement);
        Singleton<GameSave>.Instance.savePersistant();
        engine.unlock(achievement);
    }

    /// <summary>
    /// Reports every earned achievement again, e.g. once the player has signed in.
    /// </summary>
    public void checkAchievements()
    {
        foreach (string achievement in achievementsEarned)
            engine.unlock(achievement);
    }
}
