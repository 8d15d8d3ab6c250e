using System;
using System.Collections.Generic;
using Xunit;

public class ItemTests
{
	/// <summary>
	/// The tier follows the number of stored trophy values, a value stored for the head's own type
	/// replaces it, the golden dungeon triples it, and each bet slot adds half.
	/// </summary>
	[Fact]
	public void MonsterHeadValueFollowsTiersStoredValueGoldenDungeonAndBets()
	{
		World.New();
		InfoCarrier carrier = InfoCarrier.GetInfoCarrier();
		carrier.MonsterTrophyValues = new Dictionary<Type, int>();
		carrier.Dungeon = typeof(EarthPuzzleDungeon01);
		MonsterHeadItem head = new MonsterHeadItem(0, 0, "Head", "head", InventoryItemType.None);

		Assert.Equal(150, head.CalcValue());
		carrier.MonsterTrophyValues[typeof(Goblin)] = 1;
		Assert.Equal(200, head.CalcValue());
		carrier.MonsterTrophyValues[typeof(Warlock)] = 1;
		Assert.Equal(250, head.CalcValue());
		carrier.MonsterTrophyValues[typeof(MeatMan)] = 1;
		Assert.Equal(300, head.CalcValue());
		carrier.MonsterTrophyValues[typeof(CaveSerpentSmall)] = 1;
		Assert.Equal(300, head.CalcValue());

		carrier.MonsterTrophyValues[typeof(MonsterHeadItem)] = 250;
		Assert.Equal(250, head.CalcValue());

		carrier.GoldenMultiplierDungeonType = new TypeWrapper(typeof(EarthPuzzleDungeon01));
		Assert.Equal(750, head.CalcValue());

		carrier.Preparations.Add(new ThiefDen_BossBet());
		carrier.Preparations.Add(new BuildingSlot());
		Assert.Equal(1125, head.CalcValue());
		carrier.Preparations.Add(new ThiefDen_BossBet());
		Assert.Equal(1687, head.CalcValue());
	}
}
