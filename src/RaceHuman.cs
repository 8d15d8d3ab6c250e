/// <summary>
/// Has no members and no base class; only its type exists.
/// </summary>
public class RaceHuman
{
}
