/// <summary>
/// An advisor task to kill monsters of one type.
/// </summary>
public class KillMonsterTask : TaskBase
{
    public int target;
    public int count;
    public TypeWrapper monsterType;

    public KillMonsterTask(int _target, int _count, TypeWrapper _monsterType)
    {
        target = _target;
        count = _count;
        monsterType = _monsterType;
    }
}
