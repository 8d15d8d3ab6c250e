/// <summary>
/// An enemy kind with no members beyond EnemyBase's name.
/// </summary>
public class MeatMan : EnemyBase
{
}
