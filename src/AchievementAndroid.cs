/*
 * Android achievement backend built on the Prime31 Play Games plugin. authenticate hooks the
 * sign-in and unlock callbacks and then starts sign-in. A successful sign-in makes the shared
 * AchievementLibrary re-check achievements. unlock filters game keys against the inherited
 * achievementsAvailable list, maps each key to a service id with replaceAchievement and submits
 * it. Results come back through callbacks that only log. showAchievementUI opens the platform list
 * only when signed in, otherwise the in-game screen; refresh and both reset overloads do nothing
 * here.
 */
using UnityEngine;
using Prime31;

public class AchievementAndroid : AchievementEngine
{
    public override void authenticate()
    {
        Debug.Log("authenticateLocalPlayer");
        // Handlers are attached before either sign-in call so the success or failure event raised
        // by them reaches playerAuthenticated or playerFailedToAuthenticate; each call to
        // authenticate adds all four handlers again.
        GPGManager.authenticationSucceededEvent += playerAuthenticated;
        GPGManager.authenticationFailedEvent += playerFailedToAuthenticate;
        GPGManager.unlockAchievementFailedEvent += reportAchievementFailed;
        GPGManager.unlockAchievementSucceededEvent += reportAchievementFinished;

        PlayGameServices.enableDebugLog(true);
        // The silent attempt runs first, then the interactive authenticate; either may raise the
        // events hooked above.
        PlayGameServices.attemptSilentAuthentication();
        PlayGameServices.authenticate();
    }

    void playerAuthenticated(string userId)
    {
        Debug.Log("playerAuthenticated");

        // Achievements are re-evaluated only after a successful sign-in; a failed one just logs
        // its error.
        Singleton<AchievementLibrary>.Instance.checkAchievements();
    }

    void playerFailedToAuthenticate(string error)
    {
        Debug.Log("playerFailedToAuthenticate: " + error);
    }

    public override void unlock(string achievement)
    {
        // Keys missing from achievementsAvailable are dropped without a log, so Necropolis keys
        // pass only when the base constructor added them because the DLC was available.
        if( !achievementsAvailable.Contains( achievement ) ) 
            return;

        // The outcome arrives later through reportAchievementFinished or reportAchievementFailed,
        // not as a return value.
        PlayGameServices.unlockAchievement(replaceAchievement(achievement), true);
    }

    void reportAchievementFinished(string identifier, bool newUnlock)
    {
        // newUnlock is received but only the identifier is logged.
        Debug.Log("reportAchievementFinished: " + identifier);
    }
    
    void reportAchievementFailed(string identifier, string error)
    {
        Debug.Log("reportAchievementFailed: " + error);
    }

    /// <summary>
    /// Nothing to refresh on this backend, matching the base no-op.
    /// </summary>
    public override void refresh(string achievement)
    {

    }

	public override void showAchievementUI ()
	{
        // When no session exists, switch GuildState to the Achievements state instead, the same
        // screen the base class shows.
        if(!PlayGameServices.isSignedIn())
        {
            GuildState.GetInstance().changeState(GuildState.State.Achievements);
            return;
        }

        PlayGameServices.showAchievements();
	}

    public override void reset(string achievement)
    {
    }

    public override void reset()
    {
    }
    /// <summary>
    /// Maps a game key to its service id by exact, case-sensitive comparison down an if/else chain;
    /// any key that matches no branch, null included, returns string.Empty. Example: "ACH_THE_TEAM"
    /// gives the first id, while "ach_the_team" gives an empty string.
    /// </summary>
    public string replaceAchievement(string id)
    {
        string ret = string.Empty;

        if (id == "ACH_THE_TEAM")
        {
            ret = "CgkIlKiYufANEAIQAQ";
        }
        else if (id == "ACH_THE_EXPERT")
        {
            ret = "CgkIlKiYufANEAIQAg";
        }
        else if (id == "ACH_THE_TENSION")
        {
            ret = "CgkIlKiYufANEAIQAw";
        }
        else if (id == "ACH_THE_DEAL")
        {
            ret = "CgkIlKiYufANEAIQBA";
        }
        else if (id == "ACH_THE_BEST")
        {
            ret = "CgkIlKiYufANEAIQBQ";
        }
        else if (id == "ACH_THE_KNIGHT")
        {
            ret = "CgkIlKiYufANEAIQBg";

        }
        else if (id == "ACH_THE_WOLF")
        {
            ret = "CgkIlKiYufANEAIQBw";
        }
        else if (id == "ACH_THE_BARBARIAN")
        {
            ret = "CgkIlKiYufANEAIQCA";
        }
        else if (id == "ACH_THE_PLAYER")
        {
            ret = "CgkIlKiYufANEAIQCQ";
        }
        else if (id == "ACH_THE_WEAPON")
        {
            ret = "CgkIlKiYufANEAIQCg";
        }
        else if (id == "ACH_THE_ARMOR")
        {
            ret = "CgkIlKiYufANEAIQCw";
        }
        else if (id == "ACH_THE_EXPLORER")
        {
            ret = "CgkIlKiYufANEAIQDA";
        }
        else if (id == "ACH_THE_CURIOUS")
        {
            ret = "CgkIlKiYufANEAIQDQ";
        }
        else if (id == "ACH_THE_INSOMNIAC")
        {
            ret = "CgkIlKiYufANEAIQDg";
        }
        else if (id == "ACH_THE_ACCIDENT")
        {
            ret = "CgkIlKiYufANEAIQDw";
        }
        else if (id == "ACH_THE_PHILANTHROPIST")
        {
            ret = "CgkIlKiYufANEAIQEA";
        }
        else if (id == "ACH_THE_ROBBER")
        {
            ret = "CgkIlKiYufANEAIQEQ";
        }
        else if (id == "ACH_THE_CONTENT")
        {
            ret = "CgkIlKiYufANEAIQEg";
        }
        else if (id == "ACH_THE_VICTORY")
        {
            ret = "CgkIlKiYufANEAIQEw";
        }
        else if (id == "ACH_THE_DIFFICULTY")
        {
            ret = "CgkIlKiYufANEAIQFA";
        }
        else if (id == "ACH_THE_END")
        {
            ret = "CgkIlKiYufANEAIQFQ";
        }
        else if (id == "ACH_THE_LIEUTNANT")
        {
            ret = "CgkIlKiYufANEAIQFg";
        }
        else if (id == "ACH_THE_COMMAND")
        {
            ret = "CgkIlKiYufANEAIQFw";
        }
        else if (id == "ACH_THE_EGG")
        {
            ret = "CgkIlKiYufANEAIQGA";
        }
        else if (id == "ACH_THE_COMBO")
        {
            ret = "CgkIlKiYufANEAIQGQ";
        }
        else if (id == "ACH_THE_CAUSE")
        {
            ret = "CgkIlKiYufANEAIQGg";
        }
        else if (id == "ACH_THE_FOUR_END")
        {
            ret = "CgkIlKiYufANEAIQGw";
        }
        else if (id == "ACH_THE_MENESTREL")
        {
            ret = "CgkIlKiYufANEAIQHA";
        }
        else if (id == "ACH_THE_BORROW")
        {
            ret = "CgkIlKiYufANEAIQHQ";
        }
        else if (id == "ACH_THE_TRAITOR")
        {
            ret = "CgkIlKiYufANEAIQHg";
        }
        else if (id == "ACH_THE_INCORRUPTIBLE")
        {
            ret = "CgkIlKiYufANEAIQHw";
        }
        else if (id == "ACH_THE_CORRUPTIBLE")
        {
            ret = "CgkIlKiYufANEAIQIA";
        }
        else if (id == "ACH_THE_MATRIX")
        {
            ret = "CgkIlKiYufANEAIQIQ";
        }

        else if (id == "ACH_HALFARUS")
        {
            // Every key from here on, like ACH_THE_MATRIX above, is one the base constructor adds
            // only when the Necropolis DLC is available, so unlock reaches these branches only in
            // that case.
            ret = "CgkIlKiYufANEAIQIg";
        }
        else if (id == "ACH_DARION")
        {
            ret = "CgkIlKiYufANEAIQIw";
        }
        else if (id == "ACH_MELEDAR")
        {
            ret = "CgkIlKiYufANEAIQJA";
        }
        else if (id == "ACH_THEOGAL")
        {
            ret = "CgkIlKiYufANEAIQJQ";
        }
        else if (id == "ACH_MELIC")
        {
            ret = "CgkIlKiYufANEAIQJg";
        }
        else if (id == "ACH_JEDA")
        {
            ret = "CgkIlKiYufANEAIQJw";
        }
        else if (id == "ACH_VELANA")
        {
            ret = "CgkIlKiYufANEAIQKA";
        }
        else if (id == "ACH_ZOE")
        {
            ret = "CgkIlKiYufANEAIQKQ";
        }
        else if (id == "ACH_ERUS")
        {
            ret = "CgkIlKiYufANEAIQKg";
        }
        else if (id == "ACH_MALDA")
        {
            ret = "CgkIlKiYufANEAIQKw";
        }
        else if (id == "ACH_HERO")
        {
            ret = "CgkIlKiYufANEAIQLA";
        }
        else if (id == "ACH_THE_SKELETON_KING")
        {
            ret = "CgkIlKiYufANEAIQLQ";
        }
        else if (id == "ACH_THE_VAMPIRE")
        {
            ret = "CgkIlKiYufANEAIQLg";
        }
        else if (id == "ACH_THE_NECROPOLIS")
        {
            ret = "CgkIlKiYufANEAIQLw";
        }

        // ret is still string.Empty when no branch matched.
        return ret;
    }
}
