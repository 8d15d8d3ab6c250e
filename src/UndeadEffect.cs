/// <summary>
/// Effect defined only by localized description texts, an icon sprite number and border style 1; it
/// overrides nothing.
/// </summary>
public class UndeadEffect : AppliedEffect
{
    public UndeadEffect(EffectManager _effectManager) : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_UndeadEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_UndeadEffect");
        spriteNum = 47170;
        borderStyle = 1;
    }
}
