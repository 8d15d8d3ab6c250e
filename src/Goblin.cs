/// <summary>
/// An enemy kind that adds nothing to EnemyBase's name.
/// </summary>
public class Goblin : EnemyBase
{
}
