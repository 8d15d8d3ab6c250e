using System;
using System.Collections.Generic;

/// <summary>
/// A puzzle (a fixed dungeon with a set class and race) or a pack of puzzles with a gold reward.
/// A puzzle is complete once its dungeon is beaten; a pack once every puzzle in it is.
/// </summary>
public class PuzzleBase
{
    public List<PuzzleBase> puzzles;
    public string name;
    public string description;
    public int reward;
    public DungeonBuilderBase dungeon;
    public Type classChoice;
    public Type raceChoice;
    public bool complete;

    public PuzzleBase()
    {
        puzzles = new List<PuzzleBase>();
        name = string.Empty;
        description = string.Empty;
    }

    /// <summary>
    /// Marks this complete, once; with _giveReward the reward is reported to the gold display.
    /// </summary>
    public virtual void DoCompletion(bool _giveReward)
    {
        if (complete) return;
        complete = true;
        if (_giveReward) EventManager.AddEvent(new UIUpdateGoldDisplay(reward));
    }

    /// <summary>
    /// Completes a pack with its reward once every puzzle in it is complete.
    /// </summary>
    public virtual void PollContents()
    {
        if (puzzles.Count == 0) return;
        foreach (PuzzleBase puzzle in puzzles)
        {
            if (!puzzle.complete) return;
        }
        DoCompletion(true);
    }
}
