/// <summary>
/// A login with the user name and the hash of the password; remember keeps the user name. Not
/// stored.
/// </summary>
public class LoginAttemptEvent : GameEvent {

	public string username;
	public string passwordHash;
	public bool remember;

	public LoginAttemptEvent(string _username, string _passwordHash, bool _remember) {
		this.username = _username;
		this.passwordHash = _passwordHash;
		this.remember = _remember;
		this.storeEvent = false;
	}
}
