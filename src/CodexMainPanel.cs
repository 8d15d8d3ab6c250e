/// <summary>
/// The codex; its pages are not in this part of the game.
/// </summary>
public class CodexMainPanel : InfoPanelBase
{
}
