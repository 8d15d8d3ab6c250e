/// <summary>
/// Carries a god conversion: the handler System.Type, the god and a piety cost, with storeEvent
/// true. ToString adds a fixed phrase that names no god.
/// </summary>
public class ConvertGodEvent : GameEvent {

	public System.Type godHandlerType;
	public GodBase god;
	public int pietyCost;

	public ConvertGodEvent(System.Type _godHandler, GodBase _god, int _pietyCost) {
		this.godHandlerType = _godHandler;
		this.god = _god;
		this.pietyCost = _pietyCost;
		this.storeEvent = true;
	}

	public override string ToString() {
		return base.ToString() + " Decided to worship ";
	}
}
