/// <summary>
/// An ability held as an effect; it sets nothing of its own.
/// </summary>
public class MagicRetaliationEffect : AppliedEffect
{
    public MagicRetaliationEffect(EffectManager _effectManager) : base(_effectManager)
    {
    }
}
