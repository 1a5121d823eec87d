/// <summary>
/// Starts the game: wakes the config, loads the profile, restores the settings and signs in.
/// </summary>
public class GameStart
{
    public static void Start()
    {
        GameConfig config = Singleton<GameConfig>.Instance;
        config.Awake();
        config.createProfile();
        Singleton<GameSave>.Instance.loadPersistant();

        GameConfig.setDefaultResolution();
        GameConfig.changeVolume(GameConfig.getVolume());
        GameConfig.changeSoundFX(GameConfig.getSoundFX());

        Singleton<AchievementLibrary>.Instance.engine.authenticate();
    }
}
