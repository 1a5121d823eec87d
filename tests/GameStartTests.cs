/*
 * Checks that Start on Android runs Awake, which sets DISABLE_STEAM for GameTest's TOUCH build,
 * writes profile 0's persistent save and signs in.
 */
using System.IO;
using Prime31;
using UnityEngine;
using Xunit;

public class GameStartTests : GameTest
{
    [Fact]
    public void startWakesTheConfigWritesTheNewProfileAndSignsIn()
    {
        Application.platform = RuntimePlatform.Android;
        GameConfig.DISABLE_STEAM = false;

        GameStart.Start();

        Assert.True(GameConfig.DISABLE_STEAM);
        Assert.True(File.Exists(Application.persistentDataPath + "/save/profile0/persistant/persistant.txt"));
        Assert.True(PlayGameServices.isSignedIn());
    }
}
