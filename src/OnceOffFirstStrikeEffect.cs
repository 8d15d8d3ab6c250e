/// <summary>
/// An ability held as an effect; it sets nothing of its own.
/// </summary>
public class OnceOffFirstStrikeEffect : AppliedEffect
{
    public OnceOffFirstStrikeEffect(EffectManager _effectManager) : base(_effectManager)
    {
    }
}
