/// <summary>
/// Keeps whether toasts are on screen; other panels wait while they are.
/// </summary>
public class ToastManager
{
	public bool ShowingToasts = false;
}
