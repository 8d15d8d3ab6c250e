/// <summary>
/// Holds a god handler instance and a piety cost, with storeEvent false. ToString appends only a
/// fixed phrase, naming no god.
/// </summary>
public class ConvertGodMessageEvent : GameEvent {

	public BaseGodHandler godHandler;
	public int pietyCost;

	public ConvertGodMessageEvent(BaseGodHandler _godHandler, int _pietyCost) {
		this.godHandler = _godHandler;
		this.pietyCost = _pietyCost;
		this.storeEvent = false;
	}

	public override string ToString() {
		return base.ToString() + " Decided to worship ";
	}
}
