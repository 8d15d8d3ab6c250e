/// <summary>
/// The kind of entity an EffectManager belongs to; the values combine bitwise.
/// </summary>
[System.Flags]
public enum EffectFlags {
	None = 0,
	Player = 1,
	Enemy = 2
}
