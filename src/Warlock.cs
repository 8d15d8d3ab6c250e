/// <summary>
/// Adds no members to EnemyBase; only its type tells it apart.
/// </summary>
public class Warlock : EnemyBase
{
}
