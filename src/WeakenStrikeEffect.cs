/// <summary>
/// Effect carrying only localized description texts, an icon sprite number and border style 1, with
/// no overridden methods.
/// </summary>
public class WeakenStrikeEffect : AppliedEffect
{
    public WeakenStrikeEffect(EffectManager _effectManager) : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_WeakenStrikeEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_WeakenStrikeEffect");
        spriteNum = 47172;
        borderStyle = 1;
    }
}
