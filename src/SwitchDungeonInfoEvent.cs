/// <summary>
/// Event carrying one showBadges flag, with storeEvent set false.
/// </summary>
public class SwitchDungeonInfoEvent : GameEvent
{
    public bool showBadges;

    public SwitchDungeonInfoEvent(bool _showBadges)
    {
        this.showBadges = _showBadges;

        this.storeEvent = false;
    }
}
