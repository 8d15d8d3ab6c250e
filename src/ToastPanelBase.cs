/// <summary>
/// Base of the toast pop-ups; the toasts themselves are not in this part of the game.
/// </summary>
public class ToastPanelBase : InfoPanelBase
{
}
