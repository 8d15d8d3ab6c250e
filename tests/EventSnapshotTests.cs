/*
 * Checks that events copy the values they carry when they are constructed, so later changes to the
 * player, the level or the grid do not reach an event already built. The first test shows that
 * simply constructing a BoonFaithEvent, with no AddEvent call, yields a RecordGodBoonEvent once a
 * frame runs.
 */
using System.Collections.Generic;
using Xunit;

/// <summary>
/// Events that record what they carry when they are built.
/// </summary>
public class EventSnapshotTests
{
	[Fact]
	public void ABoonEventRecordsItself()
	{
		World.New();
		List<GameEvent> records = World.Record(typeof(RecordGodBoonEvent));
		GodBase god = new GodBase();

		new BoonFaithEvent(25, god, "Faith");
		World.Frames();

		RecordGodBoonEvent record = (RecordGodBoonEvent)Assert.Single(records);
		Assert.Equal(25, record.pietyCost);
		Assert.Same(god, record.god);
		Assert.Equal("Faith", record.boonName);
	}

	[Fact]
	public void PlayerEventsTakeTheirSnapshotWhenBuilt()
	{
		World.New();
		PlayerObject player = new PlayerObject();
		player.GridPosX = 2;
		player.GridPosY = 3;
		player.Health = 10;
		player.Piety = 10;
		GameManager.player = player;
		GridLevel level = new GridLevel();
		GoldPickup gold = new GoldPickup();
		gold.xGridPos = 4;
		gold.yGridPos = 5;
		level.pickups.Add(gold);
		GameManager.gridManager = new GridManager();
		GameManager.gridManager.CurrentGrid = level;

		// These are built while the player stands at (2, 3) with health and piety of 10 and the
		// gold lies at (4, 5); all of that changes afterwards.
		MoveEvent move = new MoveEvent(4, 5);
		PickupEvent pickup = new PickupEvent(4, 5);
		PlayerDeathEvent death = new PlayerDeathEvent(player);
		PlayerPietyEvent piety = new PlayerPietyEvent(player, -3);

		player.GridPosX = 4;
		player.GridPosY = 5;
		player.Health = 0;
		player.Piety = 7;
		level.pickups.Clear();
		GameManager.gridManager.CurrentGrid = new GridLevel();

		Assert.Equal(2, move.sourceXGridPos);
		Assert.Equal(3, move.sourceYGridPos);
		// PickupEvent kept its own list holding the gold, even though the level's pickups were
		// cleared and the grid was swapped.
		Assert.Same(gold, Assert.Single(pickup.items));
		Assert.Equal(10, death.currentHealth);
		// The piety event keeps the piety from before the change of -3, which is 10, not the later
		// 7.
		Assert.Equal(10, piety.currentPiety);
	}
}
