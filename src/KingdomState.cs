using UnityEngine;
using System;

// A structure containing information about a boon.
public struct BoonInfo {
	/// <summary>
	/// BoonInfo is a struct, so a copied BoonInfo changes independently; setting used or cost on a
	/// copy leaves the stored one unchanged.
	/// </summary>
	public int cost;					// How much does this boon cost.
	public int costIncrease;			// How much does the cost increase each time this boon is bought.
	public bool used;					// Has this boon been used already.
	public bool repeatable;				// Whether or not this boon can be repeatedly purchased.
	public BoonEffectManager displayEffects;// Fake boon effects used to display icons on information panels..
	public Type boonEventType;			// The type of boon event for this boon.
	public string name;					// The name for this boon.
	public string description;			// A description for this boon.
}

	/// <summary>
	/// Values number from zero in declared order.
	/// </summary>
	public enum KingdomState {
		Building,
		RaceClassChoice,
		Preparation,
		QuestCompletion,
		TaskCompletion,
		Selling,
		Map
	}
