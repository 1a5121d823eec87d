/*
 * Adds nothing: the key list and every member come from AchievementEngine.
 */
using UnityEngine;

public class AchievementGameCenterIOS : AchievementEngine
{
    public AchievementGameCenterIOS() 
    {
     }
}
