/*
 * Base achievement backend shared by the platform subclasses. The constructor fills
 * achievementsAvailable with the game keys this build may report. It adds the Necropolis set only
 * when MetaGame says that DLC can be owned. Every other member is a virtual no-op except
 * showAchievementUI, which switches to the in-game achievements state. Subclasses override what
 * their platform supports and use the list to filter unlocks.
 */
using System.Collections.Generic;
using UnityEngine;

public class AchievementEngine
{
    /// <summary>
    /// Public and mutable; order follows the Add calls and Contains checks against it are linear
    /// scans.
    /// </summary>
    public List<string> achievementsAvailable = new List<string>();

	/// <summary>
	/// The list is built once per instance, so DLC availability is read at construction; a later
	/// change in canHaveDLCNecropolis is not seen until a new engine is created.
	/// </summary>
	public AchievementEngine ()
	{
        achievementsAvailable.Add("ACH_THE_TEAM");
        achievementsAvailable.Add("ACH_THE_EXPERT");
        achievementsAvailable.Add("ACH_THE_TENSION");
        achievementsAvailable.Add("ACH_THE_DEAL");
        achievementsAvailable.Add("ACH_THE_BEST");
        achievementsAvailable.Add("ACH_THE_KNIGHT");

        achievementsAvailable.Add("ACH_THE_WOLF");
        achievementsAvailable.Add("ACH_THE_BARBARIAN");
        achievementsAvailable.Add("ACH_THE_PLAYER");
        achievementsAvailable.Add("ACH_THE_WEAPON");
        achievementsAvailable.Add("ACH_THE_ARMOR");

        achievementsAvailable.Add("ACH_THE_EXPLORER");
        achievementsAvailable.Add("ACH_THE_CURIOUS");
        achievementsAvailable.Add("ACH_THE_INSOMNIAC");
        achievementsAvailable.Add("ACH_THE_ACCIDENT");
        achievementsAvailable.Add("ACH_THE_PHILANTHROPIST");
        achievementsAvailable.Add("ACH_THE_ROBBER");
        achievementsAvailable.Add("ACH_THE_CONTENT");

        achievementsAvailable.Add("ACH_THE_VICTORY");
        achievementsAvailable.Add("ACH_THE_DIFFICULTY");
        achievementsAvailable.Add("ACH_THE_END");
        achievementsAvailable.Add("ACH_THE_LIEUTNANT");
        achievementsAvailable.Add("ACH_THE_COMMAND");
        achievementsAvailable.Add("ACH_THE_EGG");
        achievementsAvailable.Add("ACH_THE_COMBO");
        achievementsAvailable.Add("ACH_THE_CAUSE");
        achievementsAvailable.Add("ACH_THE_FOUR_END");
        achievementsAvailable.Add("ACH_THE_JESTER");
        achievementsAvailable.Add("ACH_THE_MENESTREL");
        achievementsAvailable.Add("ACH_THE_BORROW");
        achievementsAvailable.Add("ACH_THE_TRAITOR");
        achievementsAvailable.Add("ACH_THE_INCORRUPTIBLE");
        achievementsAvailable.Add("ACH_THE_CORRUPTIBLE");

        // Adds fifteen more keys only when the DLC can be owned; otherwise unlock filters in
        // subclasses reject them.
        if (MetaGame.GetInstance().canHaveDLCNecropolis())
        {
            achievementsAvailable.Add("ACH_THE_NECROPOLIS");
            achievementsAvailable.Add("ACH_THE_SKELETON_KING");
            achievementsAvailable.Add("ACH_DARION");
            achievementsAvailable.Add("ACH_HALFARUS");
            achievementsAvailable.Add("ACH_THEOGAL");
            achievementsAvailable.Add("ACH_MELEDAR");
            achievementsAvailable.Add("ACH_MELIC");
            achievementsAvailable.Add("ACH_JEDA");
            achievementsAvailable.Add("ACH_VELANA");
            achievementsAvailable.Add("ACH_ZOE");
            achievementsAvailable.Add("ACH_ERUS");
            achievementsAvailable.Add("ACH_MALDA");
            achievementsAvailable.Add("ACH_HERO");
            achievementsAvailable.Add("ACH_THE_VAMPIRE");
            achievementsAvailable.Add("ACH_THE_MATRIX");
        }
	}

    public virtual void authenticate()
    {

    }

	public virtual void unlock(string achievement) 
	{
		
	}

	public virtual void refresh(string achievement)
	{

	}

    public virtual void reset(string achievement)
    {
    }

    public virtual void reset()
    {
    }

    public virtual void showAchievementUI()
    {
        // Default UI for platforms without their own overlay: the game's own achievements state.
        GuildState.GetInstance().changeState(GuildState.State.Achievements);
    }
}
