/// <summary>
/// A set of layers whose flags are turned on and off by LayerFlagSetEvent; its users are not in
/// this part of the game.
/// </summary>
public class LayerSet
{
}
