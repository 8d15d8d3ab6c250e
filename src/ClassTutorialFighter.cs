/// <summary>
/// Declares no members and no base class, so it holds no state and does nothing.
/// </summary>
public class ClassTutorialFighter
{
}
