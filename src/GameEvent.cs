using UnityEngine;

public class GameEvent
{
	// whether event stored for replaying on next level
	public bool storeEvent;
	// whether event was simulated - prevents loop
	public bool simulated;
    public System.Guid sceneGuid;
	
	/// <summary>
	/// Events are stored by default; subclasses opt out by clearing storeEvent.
	/// </summary>
	public GameEvent()
	{
		storeEvent = true;
		simulated = false;
	}

    public override string ToString()
    {
        return base.ToString();
    }
}
