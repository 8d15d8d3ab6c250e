/// <summary>
/// Base of the flags a LayerFlagSetEvent turns on or off; its users are not in this part of the game.
/// </summary>
public class FlagsBase
{
}
