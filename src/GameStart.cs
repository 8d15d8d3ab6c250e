using UnityEngine;

/// <summary>
/// The game's start: the component that the first scene carries. It puts the session state, the
/// event system, the kingdom's managers and the handlers in place, then opens the splash
/// screen and loads the default profile.
/// </summary>
public class GameStart : MonoBehaviour
{
	void Awake()
	{
		gameObject.AddComponent(typeof(InfoCarrier));
		gameObject.AddComponent(typeof(EventManager));

		KingdomManager.interfaceManager = new InterfaceManager();
		KingdomManager.questManager = new QuestManager();
		KingdomManager.toastManager = new ToastManager();

		new MenuEventHandler();
		new PuzzleCompletionHandler();

		SplashPanel.CreateNew();
		EventManager.AddEvent(new LoadProfileEvent("default"));
	}
}
