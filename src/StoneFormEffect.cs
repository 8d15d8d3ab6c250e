/// <summary>
/// Effect with localized texts, an icon and border style 1. Its Apply and Remove overrides only
/// call the base versions, so its behaviour matches AppliedEffect.
/// </summary>
public class StoneFormEffect : AppliedEffect
{

    public StoneFormEffect(EffectManager _effectManager) : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_StoneFormEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_StoneFormEffect");
        spriteNum = 47168;
        borderStyle = 1;
    }

    public override void Apply()
    {
        base.Apply();
    }
    public override void Remove()
    {
        base.Remove();
    }
}
