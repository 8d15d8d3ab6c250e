/// <summary>
/// An ability held as an effect; it sets nothing of its own.
/// </summary>
public class CowardlyEffect : AppliedEffect
{
    public CowardlyEffect(EffectManager _effectManager) : base(_effectManager)
    {
    }
}
