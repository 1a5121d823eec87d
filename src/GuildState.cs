/// <summary>
/// The screen the guild shows.
/// </summary>
public class GuildState : Singleton<GuildState>
{
    public enum State
    {
        Guild,
        Achievements
    };

    public GuildState.State state = GuildState.State.Guild;

    public void changeState(GuildState.State newState)
    {
        state = newState;
    }
}
