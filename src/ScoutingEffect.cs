/// <summary>
/// Effect made only of localized texts and an icon sprite number, with showCodex set to false and
/// no overridden behaviour.
/// </summary>
public class ScoutingEffect : AppliedEffect
{
    public ScoutingEffect(EffectManager _effectManager) : base(_effectManager)
    {
        showCodex = false;
        Description = TextManager.getTextManager().GetText("EffectDescription_ScoutingEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ScoutingEffect");
        spriteNum = 13323;
    }
}
