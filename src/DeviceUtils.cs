using UnityEngine;

public class DeviceUtils
{
    /// <summary>
    /// True on Android and iOS, or when touch control is simulated.
    /// </summary>
    public static bool isTouch()
    {
        return GameConfig.simulateControl == GameConfig.Simulate.Touch
            || Application.platform == RuntimePlatform.Android
            || Application.platform == RuntimePlatform.IPhonePlayer;
    }
}
