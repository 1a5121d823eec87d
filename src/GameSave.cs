using System.Collections.Generic;
using UnityEngine;
using System.IO;

/// <summary>
/// The saves on disk; the persistent save of a profile holds the earned achievement ids, one a line.
/// </summary>
public class GameSave : Singleton<GameSave>
{
    public static string getSaveGame()
    {
        return Application.persistentDataPath + "/save";
    }

    static string getPersistantFile()
    {
        return Singleton<GameConfig>.Instance.getPersistantPath() + "/persistant.txt";
    }

    public void savePersistant()
    {
        File.WriteAllLines(getPersistantFile(), Singleton<AchievementLibrary>.Instance.achievementsEarned);
    }

    /// <summary>
    /// A profile with no persistent save has earned nothing.
    /// </summary>
    public void loadPersistant()
    {
        string file = getPersistantFile();
        Singleton<AchievementLibrary>.Instance.achievementsEarned = File.Exists(file) ? new List<string>(File.ReadAllLines(file)) : new List<string>();
    }
}
