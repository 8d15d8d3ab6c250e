/// <summary>
/// Raised when stone skin is applied to the player; carries no data.
/// </summary>
public class TestRoboCopEvent : GameEvent {

	public TestRoboCopEvent() {
	}
}
