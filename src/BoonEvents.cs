/// <summary>
/// Defines the god boon events: one GodBoonEvent base that holds a piety cost, a god and a boon
/// name, and many subclasses whose constructors only forward those three arguments. Because of
/// that, a boon can be told apart only by the runtime type of its event. Building any boon event
/// also builds a RecordGodBoonEvent with the same three values and hands it to
/// EventManager.AddEvent, and this happens before the boon event reaches its caller. Pact
/// acceptance and the six pact triggers are separate GameEvent types that bypass GodBoonEvent, so
/// they add no record.
/// </summary>
public class BoonHumilityEvent : GodBoonEvent { public BoonHumilityEvent(int _pietyCost, GodBase _god, string _boonName) : base(_pietyCost, _god, _boonName) { } }
public class BoonProtectionEvent : GodBoonEvent { public BoonProtectionEvent(int _pietyCost, GodBase _god, string _boonName) : base(_pietyCost, _god, _boonName) { } }
public class BoonSanctifyEvent : GodBoonEvent { public BoonSanctifyEvent(int _pietyCost, GodBase _god, string _boonName) : base(_pietyCost, _god, _boonName) { } }

/// <summary>
/// Shared base for every Boon*Event here. It never assigns storeEvent, so all boon events keep
/// whatever value GameEvent gives it.
/// </summary>
public class GodBoonEvent : GameEvent {

	/// <summary>
	/// Piety the boon costs, stored exactly as given. The constructor does not check its sign or
	/// change it, and ToString prints it as is.
	/// </summary>
	public int pietyCost;
	public GodBase god;
	/// <summary>
	/// Name of the boon as passed in. It is copied into the record event but ToString does not use
	/// it.
	/// </summary>
	public string boonName;

	/// <summary>
	/// A subclass constructor runs GameEvent's constructor, then this body, then its own empty
	/// body. So each boon event yields exactly one record when it is built.
	/// </summary>
	public GodBoonEvent(int _pietyCost, GodBase _god, string _boonName) {
		this.pietyCost = _pietyCost;
		this.god = _god;
		this.boonName = _boonName;
		// This runs after the three assignments so the record reads filled fields; placed above
		// them, it would carry 0 and two nulls. A null god or boon name is passed on unchanged,
		// since nothing here checks them.
		EventManager.AddEvent(new RecordGodBoonEvent(pietyCost, god, boonName));
	}

	public override string ToString() {
		// Example: a boon built with pietyCost 25 yields the base text followed by " get the first
		// boon for 25 piety". The wording is identical for every subclass and leaves out the god
		// and the boon name.
		return base.ToString() + " get the first boon for " + pietyCost + " piety";
	}

}

public class BoonBolsteringEvent : GodBoonEvent { public BoonBolsteringEvent(int _pietyCost, GodBase _god, string _boonName) : base(_pietyCost, _god, _boonName) { } }
public class BoonChaosEvent : GodBoonEvent { public BoonChaosEvent(int _pietyCost, GodBase _god, string _boonName) : base(_pietyCost, _god, _boonName) { } }
public class BoonHealthBoostEvent : GodBoonEvent { public BoonHealthBoostEvent(int _pietyCost, GodBase _god, string _boonName) : base(_pietyCost, _god, _boonName) { } }
public class BoonLastChanceEvent : GodBoonEvent { public BoonLastChanceEvent(int _pietyCost, GodBase _god, string _boonName) : base(_pietyCost, _god, _boonName) { } }
public class BoonMadnessEvent : GodBoonEvent { public BoonMadnessEvent(int _pietyCost, GodBase _god, string _boonName) : base(_pietyCost, _god, _boonName) { } }
public class BoonManaBoostEvent : GodBoonEvent { public BoonManaBoostEvent(int _pietyCost, GodBase _god, string _boonName) : base(_pietyCost, _god, _boonName) { } }
public class BoonPetitionEvent : GodBoonEvent { public BoonPetitionEvent(int _pietyCost, GodBase _god, string _boonName) : base(_pietyCost, _god, _boonName) { } }
public class BoonPolymorphEvent : GodBoonEvent { public BoonPolymorphEvent(int _pietyCost, GodBase _god, string _boonName) : base(_pietyCost, _god, _boonName) { } }
public class BoonRetaliationEvent : GodBoonEvent { public BoonRetaliationEvent(int _pietyCost, GodBase _god, string _boonName) : base(_pietyCost, _god, _boonName) { } }

public class BoonFaithEvent : GodBoonEvent { public BoonFaithEvent(int _pietyCost, GodBase _god, string _boonName) : base(_pietyCost, _god, _boonName) { } }
public class BoonFlamesEvent : GodBoonEvent { public BoonFlamesEvent(int _pietyCost, GodBase _god, string _boonName) : base(_pietyCost, _god, _boonName) { } }
public class BoonGlyphMagnetEvent : GodBoonEvent { public BoonGlyphMagnetEvent(int _pietyCost, GodBase _god, string _boonName) : base(_pietyCost, _god, _boonName) { } }
public class BoonMagicEvent : GodBoonEvent { public BoonMagicEvent(int _pietyCost, GodBase _god, string _boonName) : base(_pietyCost, _god, _boonName) { } }
public class BoonManaLeakEvent : GodBoonEvent { public BoonManaLeakEvent(int _pietyCost, GodBase _god, string _boonName) : base(_pietyCost, _god, _boonName) { } }
public class BoonRefreshmentEvent : GodBoonEvent { public BoonRefreshmentEvent(int _pietyCost, GodBase _god, string _boonName) : base(_pietyCost, _god, _boonName) { } }
public class BoonWeakeningEvent : GodBoonEvent { public BoonWeakeningEvent(int _pietyCost, GodBase _god, string _boonName) : base(_pietyCost, _god, _boonName) { } }

public class BoonAlchemistPactEvent : GodBoonEvent { public BoonAlchemistPactEvent(int _pietyCost, GodBase _god, string _boonName) : base(_pietyCost, _god, _boonName) { } }
public class BoonBodyPactEvent : GodBoonEvent { public BoonBodyPactEvent(int _pietyCost, GodBase _god, string _boonName) : base(_pietyCost, _god, _boonName) { } }
public class BoonConsensusEvent : GodBoonEvent { public BoonConsensusEvent(int _pietyCost, GodBase _god, string _boonName) : base(_pietyCost, _god, _boonName) { } }
public class BoonExperienceEvent : GodBoonEvent { public BoonExperienceEvent(int _pietyCost, GodBase _god, string _boonName) : base(_pietyCost, _god, _boonName) { } }
public class BoonHealthEvent : GodBoonEvent { public BoonHealthEvent(int _pietyCost, GodBase _god, string _boonName) : base(_pietyCost, _god, _boonName) { } }
public class BoonManaEvent : GodBoonEvent { public BoonManaEvent(int _pietyCost, GodBase _god, string _boonName) : base(_pietyCost, _god, _boonName) { } }
public class BoonMindPactEvent : GodBoonEvent { public BoonMindPactEvent(int _pietyCost, GodBase _god, string _boonName) : base(_pietyCost, _god, _boonName) { } }
public class BoonScholarPactEvent : GodBoonEvent { public BoonScholarPactEvent(int _pietyCost, GodBase _god, string _boonName) : base(_pietyCost, _god, _boonName) { } }
public class BoonSpiritPactEvent : GodBoonEvent { public BoonSpiritPactEvent(int _pietyCost, GodBase _god, string _boonName) : base(_pietyCost, _god, _boonName) { } }
public class BoonWarriorPactEvent : GodBoonEvent { public BoonWarriorPactEvent(int _pietyCost, GodBase _god, string _boonName) : base(_pietyCost, _god, _boonName) { } }
/// <summary>
/// Holds only the god and derives from GameEvent directly, so building it adds no
/// RecordGodBoonEvent and carries no piety cost.
/// </summary>
public class PactAcceptEvent : GameEvent {
	public GodBase god;
	public PactAcceptEvent(GodBase _god) {
		this.god = _god;
	}
}
/// <summary>
/// The six pact triggers carry no data and set nothing, so a handler can react only to which type
/// arrived.
/// </summary>
public class TriggerAlchemistPactEvent : GameEvent { }
public class TriggerBodyPactEvent : GameEvent { }
public class TriggerMindPactEvent : GameEvent { }
public class TriggerScholarPactEvent : GameEvent { }
public class TriggerSpiritPactEvent : GameEvent { }
public class TriggerWarriorPactEvent : GameEvent { }



/// <summary>
/// Mirrors GodBoonEvent's three values and is built here only as a side effect. It derives from
/// GameEvent rather than GodBoonEvent, so its own construction adds no further record. That keeps
/// one boon from producing an endless chain of records.
/// </summary>
public class RecordGodBoonEvent : GameEvent {

	public int pietyCost;
	public GodBase god;
	public string boonName;

	/// <summary>
	/// A plain field copy with no checks and no change to storeEvent. The values come from the boon
	/// event's already-set fields, so both events share the same god reference and boon name
	/// string.
	/// </summary>
	public RecordGodBoonEvent(int _pietyCost, GodBase _god, string _boonName) {
		this.pietyCost = _pietyCost;
		this.god = _god;
		this.boonName = _boonName;
	}

}

/// <summary>
/// The boons below follow the same pass-through pattern, and each adds exactly one record when
/// constructed.
/// </summary>
public class BoonCommandEvent : GodBoonEvent { public BoonCommandEvent(int _pietyCost, GodBase _god, string _boonName) : base(_pietyCost, _god, _boonName) { } }
public class BoonFuryEvent : GodBoonEvent { public BoonFuryEvent(int _pietyCost, GodBase _god, string _boonName) : base(_pietyCost, _god, _boonName) { } }
public class BoonMageshieldEvent : GodBoonEvent { public BoonMageshieldEvent(int _pietyCost, GodBase _god, string _boonName) : base(_pietyCost, _god, _boonName) { } }
public class BoonPenetrationEvent : GodBoonEvent { public BoonPenetrationEvent(int _pietyCost, GodBase _god, string _boonName) : base(_pietyCost, _god, _boonName) { } }
public class BoonRageEvent : GodBoonEvent { public BoonRageEvent(int _pietyCost, GodBase _god, string _boonName) : base(_pietyCost, _god, _boonName) { } }

public class BoonTaurogArmourEvent : GodBoonEvent { public BoonTaurogArmourEvent(int _pietyCost, GodBase _god, string _boonName) : base(_pietyCost, _god, _boonName) { } }
public class BoonTaurogBladeEvent : GodBoonEvent { public BoonTaurogBladeEvent(int _pietyCost, GodBase _god, string _boonName) : base(_pietyCost, _god, _boonName) { } }
public class BoonTaurogBootsEvent : GodBoonEvent { public BoonTaurogBootsEvent(int _pietyCost, GodBase _god, string _boonName) : base(_pietyCost, _god, _boonName) { } }
public class BoonTaurogHelmetEvent : GodBoonEvent { public BoonTaurogHelmetEvent(int _pietyCost, GodBase _god, string _boonName) : base(_pietyCost, _god, _boonName) { } }
public class BoonTaurogShieldEvent : GodBoonEvent { public BoonTaurogShieldEvent(int _pietyCost, GodBase _god, string _boonName) : base(_pietyCost, _god, _boonName) { } }

public class BoonDodgingEvent : GodBoonEvent { public BoonDodgingEvent(int _pietyCost, GodBase _god, string _boonName) : base(_pietyCost, _god, _boonName) { } }
public class BoonFirstStrikeEvent : GodBoonEvent { public BoonFirstStrikeEvent(int _pietyCost, GodBase _god, string _boonName) : base(_pietyCost, _god, _boonName) { } }
public class BoonGoldEvent : GodBoonEvent { public BoonGoldEvent(int _pietyCost, GodBase _god, string _boonName) : base(_pietyCost, _god, _boonName) { } }
public class BoonLearningEvent : GodBoonEvent { public BoonLearningEvent(int _pietyCost, GodBase _god, string _boonName) : base(_pietyCost, _god, _boonName) { } }
public class BoonPoisonEvent : GodBoonEvent { public BoonPoisonEvent(int _pietyCost, GodBase _god, string _boonName) : base(_pietyCost, _god, _boonName) { } }
public class BoonQuickSilverEvent : GodBoonEvent { public BoonQuickSilverEvent(int _pietyCost, GodBase _god, string _boonName) : base(_pietyCost, _god, _boonName) { } }
public class BoonReflexEvent : GodBoonEvent { public BoonReflexEvent(int _pietyCost, GodBase _god, string _boonName) : base(_pietyCost, _god, _boonName) { } }
public class BoonTributeEvent : GodBoonEvent { public BoonTributeEvent(int _pietyCost, GodBase _god, string _boonName) : base(_pietyCost, _god, _boonName) { } }
