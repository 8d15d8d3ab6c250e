/// <summary>
/// Effect holding only its localized description, short description, icon sprite number and border
/// style 1, with no overridden methods.
/// </summary>
public class SlowStrikeEffect : AppliedEffect
{
    public SlowStrikeEffect(EffectManager _effectManager) : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_SlowStrikeEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_SlowStrikeEffect");
        spriteNum = 47166;
        borderStyle = 1;
    }
}
