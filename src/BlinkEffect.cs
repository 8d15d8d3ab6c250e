/// <summary>
/// An ability held as an effect; it sets nothing of its own.
/// </summary>
public class BlinkEffect : AppliedEffect
{
    public BlinkEffect(EffectManager _effectManager) : base(_effectManager)
    {
    }
}
