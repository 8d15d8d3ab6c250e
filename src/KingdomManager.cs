/// <summary>
/// The kingdom's managers, reached from anywhere. The game's start makes them.
/// </summary>
public class KingdomManager
{
	public static InterfaceManager interfaceManager;
	public static QuestManager questManager;
	public static ToastManager toastManager;
}
