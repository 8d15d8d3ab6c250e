/*
 * Builds a puzzle pack that starts with five fixed puzzles and grows as quests finish. Each
 * PollContents call adds the puzzles tied to completed quests that are not yet present.
 * DoCompletion passes to the base completion only once the pack holds ten or more puzzles.
 */
using System;
using System.Collections.Generic;

public class AdvancedPuzzles : PuzzleBase
{
    /// <summary>
    /// Types of the puzzles already in the pack, rebuilt on every poll so that unlocked puzzles are
    /// not added twice.
    /// </summary>
    private List<Type> addTypes;
    public AdvancedPuzzles() : base()
    {
        puzzles.Add(new AdvancedPuzzle01());
        puzzles.Add(new AdvancedPuzzle02());
        puzzles.Add(new AdvancedPuzzle03());
        puzzles.Add(new AdvancedPuzzle04());
        puzzles.Add(new AdvancedPuzzle07());
        addTypes = new List<Type>();
        name = TextManager.getTextManager().GetText("Puzzle_AdvancedPack_Name");
        description = TextManager.getTextManager().GetText("Puzzle_AdvancedPack_Description");
    }

    public override void DoCompletion(bool _giveReward)
    {
        // With every quest puzzle unlocked the count reaches 10 (5 fixed, plus 2, 1, 1 and 1);
        // below that, completion is ignored.
        if (puzzles.Count >= 10)
        {
            base.DoCompletion(_giveReward);
        }
    }

    public override void PollContents()
    {
        base.PollContents();

        addTypes.Clear();
        foreach (PuzzleBase puzzle in puzzles) addTypes.Add(puzzle.GetType());

        foreach (Type type in KingdomManager.questManager.CompleteQuests)
        {
            // Only AdvancedPuzzle05 is checked, but AdvancedPuzzle06 is added alongside it.
            if (type == typeof(ThiefDenQuest3) && !addTypes.Contains(typeof(AdvancedPuzzle05)))
            {
                puzzles.Add(new AdvancedPuzzle05());
                puzzles.Add(new AdvancedPuzzle06());
            }
            if (type == typeof(ChurchQuest3) && !addTypes.Contains(typeof(AdvancedPuzzle08))) puzzles.Add(new AdvancedPuzzle08());
            if (type == typeof(WizardsTowerQuest3) && !addTypes.Contains(typeof(AdvancedPuzzle09))) puzzles.Add(new AdvancedPuzzle09());
            if (type == typeof(AdventureGuildQuest3) && !addTypes.Contains(typeof(AdvancedPuzzle10))) puzzles.Add(new AdvancedPuzzle10());
        }
    }
}
