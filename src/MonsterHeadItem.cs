/*
 * Computes a trophy item's value on demand from shared run state in InfoCarrier: a tier picked by
 * how many trophy values are recorded, replaced by a value recorded for this exact subclass,
 * tripled in the golden dungeon and raised by half per boss bet preparation.
 */
using UnityEngine;

public class MonsterHeadItem : InventoryItem
{
   
    protected PlayerObject bc;
    protected int baseValue=0;

    public MonsterHeadItem(int _value, int _conversionValue, string _name, string _spriteName, InventoryItemType _itemType) : base(_value, _conversionValue, _name, _spriteName, _itemType)
    {
        showCodex = false;
        description = TextManager.getTextManager().GetText("InvItemDescription_MonsterHead");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_MonsterHead");
        baseValue = _value;
        // ORs the Trophy flag into the existing type bits, so other flags stay.
        itemType = itemType | InventoryItemType.Trophy;
    }

    /// <summary>
    /// First Boss 150
    /// Second Boss 200
    /// Third Boss 250
    /// Further Bosses 300
    /// + 1/2 Value if Bet Upgrade Active
    /// x3 Value if Golden Dungeon Active
    /// </summary>
    /// <returns></returns>
    public int CalcValue()
    {   
        //calc base
        
        int baseVal=150;
        // The tier follows the count of recorded trophy values, not this item: with two entries it
        // is 250.
        switch (InfoCarrier.GetInfoCarrier().MonsterTrophyValues.Count)
        {
            case 0: baseVal = 150; break;
            case 1: baseVal = 200; break;
            case 2: baseVal = 250; break;
            default: baseVal = 300; break;
        }


        if (InfoCarrier.GetInfoCarrier().MonsterTrophyValues.ContainsKey(this.GetType()))
        {
            // A value recorded for this runtime subclass replaces the tier.
            baseVal = InfoCarrier.GetInfoCarrier().MonsterTrophyValues[this.GetType()];
        }

        //Golden Dungeon?
        if (InfoCarrier.GetInfoCarrier().GoldenMultiplierDungeonType.Type == InfoCarrier.GetInfoCarrier().Dungeon)
        {
            baseVal*=3;
        }

        //Bonus Upgrades
        foreach (BuildingSlot slot in InfoCarrier.GetInfoCarrier().Preparations) {
            if(slot.GetType()==typeof(ThiefDen_BossBet)){
                // Integer half, applied once per matching slot: 300 becomes 450, and a second slot
                // makes 675.
                baseVal+=(baseVal/2);
            }
        }

        return baseVal;
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        base.RemovedFromInventory(_player);
    }

    public override void UseItem()
    {
        base.UseItem();
        //No Use
    }
}
