// Does Unity's part from the console: sets the platform, starts the game, then plays the player's
// actions in order and prints what the player would see.
using System;
using System.Globalization;
using UnityEngine;

public class Program
{
    /// <summary>
    /// Printed to stderr with exit code 1 when an argument is missing or not understood; the
    /// optional actions may come in any order and may repeat.
    /// </summary>
    const string USAGE = "usage: dotnet run --project example -- android|ios|mac|desktop [profile N] [unlock ID] [show]"
        + " [resolution W H] [fullscreen on|off] [vsync on|off] [volume V] [sfx V]";

    static int Main(string[] args)
    {
        // A missing value makes args[0] or args[++i] run past the end and throw
        // IndexOutOfRangeException, and an unknown word or a non-number throws FormatException;
        // the catch turns only these two into the usage message, so any other exception still
        // leaves Main.
        try
        {
            // The platform must be set before Start, because AchievementLibrary picks its backend
            // in its constructor, which runs when Start first uses the library.
            Application.platform = getPlatform(args[0]);
            GameStart.Start();
            // play handles one action with its values and returns the index of the last value it
            // used; the loop's i++ then steps to the next action. For "android unlock A show", i=1
            // reads args[2] and returns 2, so the next pass starts at 3, "show".
            for (int i = 1; i < args.Length; i++)
                i = play(args, i);
        }
        catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException)
        {
            Console.Error.WriteLine(USAGE);
            return 1;
        }

        // State is read only after every action has run, so the log shows the final result; getBus
        // hands back the bus already kept for each path, so the levels are the ones the volume
        // actions left.
        AchievementLibrary library = Singleton<AchievementLibrary>.Instance;
        FMOD.Studio.Bus music;
        FMOD.Studio.Bus soundFX;
        FMOD_StudioSystem.instance.System.getBus("bus:/MUSIC", out music);
        FMOD_StudioSystem.instance.System.getBus("bus:/SFX", out soundFX);

        // The type name shows which backend the platform picked; "desktop" gives the base
        // AchievementEngine.
        Debug.Log("backend: " + library.engine.GetType().Name);
        Debug.Log("achievements available: " + library.engine.achievementsAvailable.Count);
        Debug.Log("achievements earned: " + string.Join(", ", library.achievementsEarned));
        Debug.Log("guild state: " + GuildState.GetInstance().state);
        Debug.Log("screen: " + Screen.width + "x" + Screen.height + (Screen.fullScreen ? " fullscreen" : " windowed"));
        Debug.Log("vSyncCount: " + QualitySettings.vSyncCount);
        Debug.Log("MUSIC bus: " + music.faderLevel + ", SFX bus: " + soundFX.faderLevel);
        Debug.Log("profile: " + Singleton<GameConfig>.Instance.getProfilePath());
        return 0;
    }

    /// <summary>
    /// "desktop" maps to WindowsPlayer, and any other word throws FormatException, which Main turns
    /// into the usage message.
    /// </summary>
    static RuntimePlatform getPlatform(string name)
    {
        switch (name)
        {
            case "android": return RuntimePlatform.Android;
            case "ios": return RuntimePlatform.IPhonePlayer;
            case "mac": return RuntimePlatform.OSXPlayer;
            case "desktop": return RuntimePlatform.WindowsPlayer;
        }
        throw new FormatException(name);
    }

    /// <summary>
    /// Plays the action at args[i] and returns the index of its last value.
    /// </summary>
    static int play(string[] args, int i)
    {
        switch (args[i])
        {
            // The id is set before createProfile because the profile's folder depends on it
            // (profile2 for 2); loadPersistant then replaces achievementsEarned with that
            // profile's list.
            case "profile":
                Singleton<GameConfig>.Instance.idProfile = int.Parse(args[++i]);
                Singleton<GameConfig>.Instance.createProfile();
                Singleton<GameSave>.Instance.loadPersistant();
                break;

            // An id already earned does nothing; a new one is saved to the profile before the
            // backend reports it.
            case "unlock":
                Singleton<AchievementLibrary>.Instance.unlock(args[++i]);
                break;

            case "show":
                Singleton<AchievementLibrary>.Instance.engine.showAchievementUI();
                break;

            case "resolution":
                // Takes two values, width then height, as the initializer runs in order:
                // "resolution 1280 720" reads 1280 and 720 and leaves i on the height.
                GameConfig.setResolution(new Resolution() { width = int.Parse(args[++i]), height = int.Parse(args[++i]) });
                break;

            case "fullscreen":
                // The size the screen already has is passed again to setResolution, so only the
                // fullscreen state can change.
                GameConfig.setFullscreen(isOn(args[++i]));
                GameConfig.setResolution(new Resolution() { width = Screen.width, height = Screen.height });
                break;

            case "vsync":
                GameConfig.setVSync(isOn(args[++i]));
                break;

            case "volume":
                // The invariant culture makes "0.5" parse the same under any machine locale;
                // setVolume keeps the level and changeVolume then pushes the kept level to the
                // buses.
                GameConfig.setVolume(float.Parse(args[++i], CultureInfo.InvariantCulture));
                GameConfig.changeVolume(GameConfig.getVolume());
                break;

            case "sfx":
                GameConfig.setSoundFX(float.Parse(args[++i], CultureInfo.InvariantCulture));
                GameConfig.changeSoundFX(GameConfig.getSoundFX());
                break;

            default:
                throw new FormatException(args[i]);
        }
        return i;
    }

    /// <summary>
    /// Case-sensitive: "On" or "yes" throws FormatException rather than counting as off.
    /// </summary>
    static bool isOn(string value)
    {
        if (value == "on" || value == "off")
            return value == "on";
        throw new FormatException(value);
    }
}
