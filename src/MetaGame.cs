/// <summary>
/// What the player owns across games.
/// </summary>
public class MetaGame : Singleton<MetaGame>
{
    /// <summary>
    /// The in-app purchase check for the Necropolis DLC.
    /// </summary>
    public bool canHaveDLCNecropolis()
    {
        return GameConfig.HAS_DLC_NECROPOLIS;
    }
}
