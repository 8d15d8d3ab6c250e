/// <summary>
/// The codex's categories; the codex pages that name them are not in this part of the game.
/// </summary>
public enum CodexCategoryEnum
{
}
