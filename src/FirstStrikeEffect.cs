/// <summary>
/// An ability held as an effect; it sets nothing of its own.
/// </summary>
public class FirstStrikeEffect : AppliedEffect
{
    public FirstStrikeEffect(EffectManager _effectManager) : base(_effectManager)
    {
    }
}
