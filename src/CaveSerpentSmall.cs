/// <summary>
/// Adds no members to EnemyBase, so everything it does comes from its base.
/// </summary>
public class CaveSerpentSmall : EnemyBase
{
}
