/// <summary>
/// An empty class with no base class and no members declared.
/// </summary>
public class TaskBase
{
}
