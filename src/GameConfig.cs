/*
 * Holds global build and debug switches as static fields, plus per-profile save paths and player
 * options. Awake overwrites several switches according to buildType, so code reading them before
 * the GameConfig singleton wakes sees the field initializers. Profile folders are named from
 * idProfile under GameSave.getSaveGame(). Display options persist in PlayerPrefs. Volume values
 * are stored on ProfileSettings and only reach the FMOD buses when changeVolume or changeSoundFX
 * is called.
 */
using UnityEngine;
using System;
using System.IO;

public class GameConfig : Singleton<GameConfig>
{
    public enum Difficulty
    {
        Normal = 0,
        Hard = 1
    };

    /// <summary>
    /// As a const, its value is compiled into every reader, so changing it needs those callers
    /// rebuilt.
    /// </summary>
    public const bool BUILD_FOR_DALTERIA = true;
    public enum QuestState
    {
        NewQuest,
        LoadQuest,
        ChangeQuest
    };

    public enum FloorType
    {
        Campaign = 0,
        Town = 1,
        Mountain = 2,
        Ruin = 3,
        Castle = 4,
        Necropolis = 5,
        Dev = 6,
    };

    public enum BUILD_TYPE
    {
        STANDALONE,
        STEAM,
        MACAPPSTORE,
        TOUCH,
        AMAZON_MOBILE,
        HUMBLE_BUNDLE
    };

    public enum Simulate
    {
        None,
        MouseKeyBoard,
        Touch,
        Console
    }

    /// <summary>
    /// Selects which branch of Awake runs; TOUCH unless changed before Awake.
    /// </summary>
    public static GameConfig.BUILD_TYPE buildType = GameConfig.BUILD_TYPE.TOUCH;

    public static Simulate simulateControl = Simulate.None;
    public static bool DEBUG_LOG_GENERAL = false;
    public static bool DEBUG_LOG_EVENT = true;
    public static bool DEBUG_LOG_SOUND = false;

    public static bool ACTIVE_LANGUAGE_POLISH = true;
    public static bool RESET_INAPP = false;
    public static bool DISABLE_STEAM = false;
    public static bool DISABLE_SOUND = false;
    public static bool DEBUG_STRING_KEY = true;

    public static bool ENEMY_LIFE_1 = false;
    public static bool INFINITE_GOLD = false;

    public static bool HAS_ENEMIES = true;
    public static bool UNLOCK_MERCENARIES = false; //active debug

    public static bool UNLOCK_MERCENARIES_BASE = false;



    /// <summary>
    /// INAPP
    /// </summary>
    public static bool HAS_DLC_NECROPOLIS = false;
    public static bool HAS_FULL_GAME = false;

    public static string PREFIX_PRODUCT_ID
    {
        get { return "YOUR_PRODUCT_ID_PREFIX"; }
    }

    public static string GOOGLE_PLAY_LICENCE_KEY
    {
        get { return "YOUR_GOOGLE_PLAY_LICENCE_KEY"; }
    }

    /// <summary>
    /// Always returns true.
    /// </summary>
    public static bool ACTIVE_INAPP_FULL_GAME
    {
        get { return true; }
    }

    public static int nbItemInventory = 20;

    public static bool blockInput = true;

    public static Vector2 overrideScreenResolution = new Vector2(0, 0);

    public static float dpiFactor = 1;

    public static bool inGame = false;

    public static bool gameReady = false;

    public static bool firstLoad = true;

    public static bool SHOW_INTRO = false;

    /// <summary>
    /// These helpers print only while their flag is set, but callers still build the message
    /// argument when logging is off.
    /// </summary>
    public static void DebugLog(System.Object message)
    {
        if (DEBUG_LOG_GENERAL)
            Debug.Log(message);
    }

    public static void DebugLogSound(System.Object message)
    {
        if (DEBUG_LOG_SOUND)
            Debug.Log(message);
    }

    public static void DebugLogEvent(System.Object message)
    {
        if (DEBUG_LOG_EVENT)
            Debug.Log(message);
    }

    public void Awake()
    {
        // AMAZON_MOBILE and HUMBLE_BUNDLE have no case, so their switches keep the initial values;
        // STANDALONE changes only DISABLE_STEAM.
        switch (GameConfig.buildType)
        {
            case BUILD_TYPE.STANDALONE:
                DISABLE_STEAM = true;
                break;

            case BUILD_TYPE.STEAM:
                DEBUG_LOG_EVENT = true;
                DEBUG_LOG_SOUND = false;
                DISABLE_STEAM = false;
                ENEMY_LIFE_1 = false;
                INFINITE_GOLD = false;
                UNLOCK_MERCENARIES = false;
                SHOW_INTRO = false;
                GameConfig.simulateControl = GameConfig.Simulate.None;                
                break;

            case BUILD_TYPE.MACAPPSTORE:
                DEBUG_LOG_EVENT = false;
                DEBUG_LOG_SOUND = false;
                DISABLE_STEAM = true;
                ENEMY_LIFE_1 = false;
                INFINITE_GOLD = false;
                UNLOCK_MERCENARIES = false;
                SHOW_INTRO = false;
                GameConfig.simulateControl = GameConfig.Simulate.None;
                break;

            case BUILD_TYPE.TOUCH:
                DEBUG_LOG_EVENT = true;
                DEBUG_LOG_SOUND = false;
                DISABLE_STEAM = true;
                ENEMY_LIFE_1 = false;
                INFINITE_GOLD = false;
                UNLOCK_MERCENARIES = false;
                SHOW_INTRO = false;
                GameConfig.simulateControl = GameConfig.Simulate.None;
                break;
        }
    }

    /// <summary>
    /// Selects the profile folder name, e.g. 2 gives ".../profile2".
    /// </summary>
    public int idProfile = 0;
    public GameConfig.QuestState questState = GameConfig.QuestState.LoadQuest;
    
    public void createProfile()
    {
        // Built here rather than by getProfilePath, which would create the folder before the check.
        string pathProfile = GameSave.getSaveGame() + "/profile" + idProfile;

        if (!Directory.Exists(pathProfile))
        {
            // Setup runs only when the profile folder is new; for an existing folder createProfile
            // does nothing.
            Directory.CreateDirectory(pathProfile);

            // The persistent folder is made before savePersistant is called.
            string persistantPath = getPersistantPath();
            Directory.CreateDirectory(persistantPath);
            Singleton<GameSave>.Instance.savePersistant();
        }
    }

    /// <summary>
    /// Creates the folder on demand so callers can write straight away; every call checks the disk.
    /// </summary>
    public string getProfilePath()
    {
        string path = GameSave.getSaveGame() + "/profile" + idProfile;

        if (!Directory.Exists(path))
            Directory.CreateDirectory(path);

        return path;
    }

    public string getPersistantPath()
    {
        string path = getProfilePath() + "/persistant";

        if (!Directory.Exists(path))
            Directory.CreateDirectory(path);

        return path;
    }

    //OPTIONS
    public static void setDefaultResolution()
    {
        // Touch devices return at once, so neither vsync nor resolution is applied there.
        if (DeviceUtils.isTouch())
        {
            return;
        }

        QualitySettings.vSyncCount = getVSync() ? 1 : 0;

        // Both stored keys are needed to reuse a saved size; otherwise the last entry of
        // Screen.resolutions is used, and an empty array would make that index -1 and throw.
        if (PlayerPrefs.HasKey("resolutionX") && PlayerPrefs.HasKey("resolutionY"))
        {
            GameConfig.setResolution(new Resolution()
            {
                width = PlayerPrefs.GetInt("resolutionX"),
                height = PlayerPrefs.GetInt("resolutionY")
            });
        }
        else
        {
            GameConfig.setResolution(Screen.resolutions[Screen.resolutions.Length - 1]);
        }
    }

    /// <summary>
    /// Uses the stored fullscreen flag, so setFullscreen must run before this for a change to apply
    /// in the same call; the size is then stored for the next setDefaultResolution.
    /// </summary>
    public static void setResolution(Resolution resolution)
    {
        Screen.SetResolution(resolution.width, resolution.height, GameConfig.getFullscreen());
        PlayerPrefs.SetInt("resolutionX", resolution.width);
        PlayerPrefs.SetInt("resolutionY", resolution.height);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Only stores the flag; the screen changes when setResolution next runs.
    /// </summary>
    public static void setFullscreen(bool fullscreen)
    {
        PlayerPrefs.SetInt("fullscreen", fullscreen ? 1 : 0);
        PlayerPrefs.Save();
    }

    public static bool getFullscreen()
    {
        // A missing key defaults to fullscreen; any stored value other than 1 reads as windowed.
        if (!PlayerPrefs.HasKey("fullscreen"))
        {
            return true;
        }

        int fullscreen = PlayerPrefs.GetInt("fullscreen");

        if (fullscreen == 1)
        {
            return true;
        }

        return false;
    }

    public static void setVSync(bool vSync)
    {
        // Applied at once and stored, unlike setFullscreen.
        QualitySettings.vSyncCount = vSync ? 1 : 0;
        PlayerPrefs.SetInt("vSync", vSync ? 1 : 0);
        PlayerPrefs.Save();
    }

    public static bool getVSync()
    {
        // Same rule as getFullscreen: missing means on, only 1 counts as on.
        if (!PlayerPrefs.HasKey("vSync"))
        {
            return true;
        }

        int vSync = PlayerPrefs.GetInt("vSync");

        if (vSync == 1)
        {
            return true;
        }

        return false;
    }

    public static void setVolume(float volume)
    {
        // Only stores the value; FMOD is untouched until changeVolume is called.
        ProfileSettings.GetInstance().soundMusic = volume;
    }

    public static float getVolume()
    {
        return ProfileSettings.GetInstance().soundMusic;
    }

    public static void setSoundFX(float soundFX)
    {
        ProfileSettings.GetInstance().soundFX = soundFX;
    }

    public static float getSoundFX()
    {
        return ProfileSettings.GetInstance().soundFX;
    }

    /// <summary>
    /// Sets the MUSIC, AMB, SFX_VERB and Reverb buses to the same fader level, skipping any lookup
    /// that leaves its bus null; nothing happens while DISABLE_SOUND is set.
    /// </summary>
    public static void changeVolume(float value)
    {
        if (DISABLE_SOUND)
            return;

        FMOD.Studio.Bus mainBus;
        FMOD.Studio.Bus busAMB;
        FMOD.Studio.Bus busSFX_VERB;
        FMOD.Studio.Bus busReverb;

        FMOD.Studio.System fmodSystem = FMOD_StudioSystem.instance.System;

        fmodSystem.getBus("bus:/MUSIC", out mainBus);
        if (mainBus != null)
        {
            mainBus.setFaderLevel(value);
        }
        fmodSystem.getBus("bus:/AMB", out busAMB);
        if (busAMB != null)
        {
            busAMB.setFaderLevel(value);
        }
        fmodSystem.getBus("bus:/SFX_VERB", out busSFX_VERB);
        if (busSFX_VERB != null)
        {
            busSFX_VERB.setFaderLevel(value);
        }
        fmodSystem.getBus("bus:/Reverb", out busReverb);
        if (busReverb != null)
        {
            busReverb.setFaderLevel(value);
        }
    }

    /// <summary>
    /// Sets the SFX bus and its UI, SKILLS, ATTACKS and FOOTSTEPS children to one fader level.
    /// </summary>
    public static void changeSoundFX(float value)
    {
        if (DISABLE_SOUND)
            return;

        FMOD.Studio.Bus mainBus;
        FMOD.Studio.Bus busUI;
        FMOD.Studio.Bus busSkills;
        FMOD.Studio.Bus busAttacks;
        FMOD.Studio.Bus busFootSteps;

        FMOD.Studio.System fmodSystem = FMOD_StudioSystem.instance.System;
        fmodSystem.getBus("bus:/SFX", out mainBus);
        if (mainBus != null)
        {
            mainBus.setFaderLevel(value);
        }
        fmodSystem.getBus("bus:/SFX/UI", out busUI);
        if (busUI != null)
        {
            busUI.setFaderLevel(value);
        }
        fmodSystem.getBus("bus:/SFX/SKILLS", out busSkills);
        if (busSkills != null)
        {
            busSkills.setFaderLevel(value);
        }
        fmodSystem.getBus("bus:/SFX/ATTACKS", out busAttacks);
        if (busAttacks != null)
        {
            busAttacks.setFaderLevel(value);
        }
        fmodSystem.getBus("bus:/SFX/FOOTSTEPS", out busFootSteps);
        if (busFootSteps != null)
        {
            busFootSteps.setFaderLevel(value);
        }
    }
}
