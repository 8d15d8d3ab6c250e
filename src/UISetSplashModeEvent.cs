/// <summary>
/// Carries the splashScreenMode to switch the splash screen to, with storeEvent false.
/// </summary>
public class UISetSplashModeEvent : GameEvent {

	public splashScreenMode splashMode;

	public UISetSplashModeEvent(splashScreenMode _splashMode) {
		this.splashMode = _splashMode;
		this.storeEvent = false;
	}

}
