/// <summary>
/// Settings of the current profile.
/// </summary>
public class ProfileSettings : Singleton<ProfileSettings>
{
    public float soundMusic = 1;
    public float soundFX = 1;
}
