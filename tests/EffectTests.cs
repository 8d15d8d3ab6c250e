/*
 * Drives EffectManager directly, with no entity behind it (the second constructor argument is
 * null), and checks the state it keeps for each effect type. OpenEffectManager exposes the
 * protected effects table, so a test can take hold of one held effect instance and watch its
 * fields change as later adds and removes arrive. Each test begins with World.New. Events that
 * effects raise are read back from a World.Record list after World.Frames has run.
 */
using System;
using System.Collections.Generic;
using Xunit;

/// <summary>
/// The effects through EffectManager: Slowed's taking and giving back, StoneSkin's stacked resist,
/// and the amounts that Weakened and Sanguine add up.
/// </summary>
public class EffectTests
{
	/// <summary>Lets a test read the effect that the manager holds.</summary>
	private class OpenEffectManager : EffectManager
	{
		public OpenEffectManager(EffectFlags _affectedEntity) : base(_affectedEntity, null)
		{
		}

		/// <summary>
		/// Returns the very instance the manager holds, so a reference taken once still shows later
		/// changes, as the StoneSkin and Weakened tests rely on.
		/// </summary>
		public AppliedEffect Held(Type _effectType)
		{
			return effects[_effectType];
		}
	}

	[Fact]
	public void SlowedTakesTheAbilitiesAwayAndGivesBackOnlyWhatItTook()
	{
		World.New();
		EffectManager manager = new EffectManager(EffectFlags.Enemy, null);
		// Four abilities that Slowed takes away while it is present and restores when it is
		// removed.
		Type[] abilities = { typeof(BlinkEffect), typeof(FirstStrikeEffect), typeof(MagicRetaliationEffect), typeof(CowardlyEffect) };
		foreach (Type ability in abilities) manager.AddEffect(ability);
		// The once-off first strike is taken by Slowed like the others, but it is not given back
		// when Slowed goes.
		manager.AddEffect(typeof(OnceOffFirstStrikeEffect));

		manager.AddEffect(typeof(SlowedEffect));
		foreach (Type ability in abilities) Assert.False(manager.CheckEffect(ability));
		Assert.False(manager.CheckEffect(typeof(OnceOffFirstStrikeEffect)));

		manager.RemoveEffect(typeof(SlowedEffect));
		foreach (Type ability in abilities) Assert.True(manager.CheckEffect(ability));
		Assert.False(manager.CheckEffect(typeof(OnceOffFirstStrikeEffect)));
		Assert.False(manager.CheckEffect(typeof(SlowedEffect)));

		// With nothing to take, removal adds nothing.
		EffectManager bare = new EffectManager(EffectFlags.Enemy, null);
		bare.AddEffect(typeof(SlowedEffect));
		bare.RemoveEffect(typeof(SlowedEffect));
		// Removing Slowed from a manager that never had these abilities must not grant them, so
		// the give-back covers only what Slowed actually took.
		foreach (Type ability in abilities) Assert.False(bare.CheckEffect(ability));
	}

	[Fact]
	public void StoneSkinStacksResistUpToThePlayersMaximumAndTakesItBack()
	{
		World.New();
		GameManager.player = new PlayerObject();
		GameManager.player.MaxResistance = 50;
		OpenEffectManager manager = new OpenEffectManager(EffectFlags.Player);
		List<GameEvent> roboCop = World.Record(typeof(TestRoboCopEvent));

		// Each StoneSkin adds 20 to one shared PhysicalResistEffect rather than adding a second
		// resist: 20, then 40, then 60, held back to the player's MaxResistance of 50.
		manager.AddEffect(typeof(StoneSkinEffect));
		PhysicalResistEffect resist = (PhysicalResistEffect)manager.Held(typeof(PhysicalResistEffect));
		Assert.Equal(20, resist.resistancePercentage);
		manager.AddEffect(typeof(StoneSkinEffect));
		Assert.Equal(40, resist.resistancePercentage);
		manager.AddEffect(typeof(StoneSkinEffect));
		Assert.Equal(50, resist.resistancePercentage);
		// The corner text counts StoneSkin stacks, not the resist amount.
		Assert.Equal("3", manager.Held(typeof(StoneSkinEffect)).CornerText);
		World.Frames();
		// One TestRoboCopEvent is recorded for each StoneSkin added, but only once the frames have
		// run.
		Assert.Equal(3, roboCop.Count);

		// Three stacks hold 60 under the cap of 50; one taken away leaves 40.
		manager.RemoveEffectInstance(typeof(StoneSkinEffect), new StoneSkinEffect(manager));
		Assert.Equal(40, resist.resistancePercentage);

		// Removing the whole effect takes every stack; with the resist at zero, the
		// PhysicalResistEffect leaves the manager too.
		manager.RemoveEffect(typeof(StoneSkinEffect));
		Assert.Equal(0, resist.resistancePercentage);
		Assert.False(manager.CheckEffect(typeof(PhysicalResistEffect)));
		Assert.False(manager.CheckEffect(typeof(StoneSkinEffect)));
	}

	[Fact]
	public void WeakenedAndSanguineAddUpAndWeakenedRemovesItselfAtZero()
	{
		World.New();
		OpenEffectManager manager = new OpenEffectManager(EffectFlags.Player);

		// A second Weakened merges into the one already held: 1 + 2 gives a weakenAmount of 3 and
		// a corner text of "3".
		manager.AddEffectInstance(typeof(WeakenedEffect), new WeakenedEffect(manager, 1f));
		manager.AddEffectInstance(typeof(WeakenedEffect), new WeakenedEffect(manager, 2f));
		WeakenedEffect weakened = (WeakenedEffect)manager.Held(typeof(WeakenedEffect));
		Assert.Equal(3f, weakened.weakenAmount);
		Assert.Equal("3", weakened.CornerText);

		manager.AddEffect(typeof(SanguineEffect));
		manager.AddEffect(typeof(SanguineEffect));
		// After two Sanguine adds, the corner text reads "10".
		Assert.Equal("10", manager.Held(typeof(SanguineEffect)).CornerText);

		// Removing an instance subtracts its amount: 3 − 1 = 2 keeps Weakened, then 2 − 2 = 0
		// drops it and clears the corner text of the instance still referenced here.
		manager.RemoveEffectInstance(typeof(WeakenedEffect), new WeakenedEffect(manager, 1f));
		Assert.Equal(2f, weakened.weakenAmount);
		Assert.True(manager.CheckEffect(typeof(WeakenedEffect)));
		manager.RemoveEffectInstance(typeof(WeakenedEffect), new WeakenedEffect(manager, 2f));
		Assert.False(manager.CheckEffect(typeof(WeakenedEffect)));
		Assert.Equal(string.Empty, weakened.CornerText);
	}
}
