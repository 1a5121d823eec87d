// Stand-in for Prime31 Play Game Services, a sign-in and achievement service (not rebuilt): a
// local player signs in, unlocked ids are kept in memory, and results come back through
// GPGManager's events.
using System;
using System.Collections.Generic;

namespace Prime31
{
    public class GPGManager
    {
        public static Action<string> authenticationSucceededEvent;
        public static Action<string> authenticationFailedEvent;
        public static Action<string, bool> unlockAchievementSucceededEvent;
        public static Action<string, string> unlockAchievementFailedEvent;
    }

    public class PlayGameServices
    {
        static bool debugLog = false;
        static string playerId = null;
        static List<string> achievementsUnlocked = new List<string>();

        static void log(string message)
        {
            if (debugLog)
                Console.WriteLine("PlayGameServices: " + message);
        }

        public static void enableDebugLog(bool shouldEnable)
        {
            debugLog = shouldEnable;
        }

        /// <summary>
        /// Succeeds only when a player has already signed in.
        /// </summary>
        public static void attemptSilentAuthentication()
        {
            log("attemptSilentAuthentication");
            if (playerId == null)
                GPGManager.authenticationFailedEvent?.Invoke("no player signed in");
            else
                GPGManager.authenticationSucceededEvent?.Invoke(playerId);
        }

        /// <summary>
        /// Signs in at once as the fixed id "localPlayer" and raises the success event
        /// synchronously in this stub; the real plugin goes through the Google sign-in flow and
        /// reports later.
        /// </summary>
        public static void authenticate()
        {
            log("authenticate");
            playerId = "localPlayer";
            GPGManager.authenticationSucceededEvent?.Invoke(playerId);
        }

        public static bool isSignedIn()
        {
            return playerId != null;
        }

        public static void unlockAchievement(string achievementId, bool showsCompletionNotification)
        {
            log("unlockAchievement " + achievementId);
            if (string.IsNullOrEmpty(achievementId))
            {
                GPGManager.unlockAchievementFailedEvent?.Invoke(achievementId, "unknown achievement id");
                return;
            }

            bool newUnlock = !achievementsUnlocked.Contains(achievementId);
            if (newUnlock)
                achievementsUnlocked.Add(achievementId);
            GPGManager.unlockAchievementSucceededEvent?.Invoke(achievementId, newUnlock);
        }

        /// <summary>
        /// Prints the unlocked ids in this stub; the real plugin opens the Play Games achievements
        /// screen.
        /// </summary>
        public static void showAchievements()
        {
            Console.WriteLine("Play Game Services achievements: " + string.Join(", ", achievementsUnlocked));
        }
    }
}
