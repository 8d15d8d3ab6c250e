/// <summary>
/// Effect made only of localized texts and an icon sprite number, with no borderStyle set and no
/// overridden behaviour.
/// </summary>
public class SpellPierceEffect : AppliedEffect
{
    public SpellPierceEffect(EffectManager _effectManager) : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_SpellPierceEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_SpellPierceEffect");
        spriteNum = 6164;
    }
}
