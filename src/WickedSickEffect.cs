/// <summary>
/// Effect with localized texts, an icon and border style 1. After the base work, its Apply also
/// raises a CodexAddEffectEnemyEntryEvent carrying the effect's ToString text.
/// </summary>
public class WickedSickEffect : AppliedEffect
{
    public WickedSickEffect(EffectManager _effectManager) : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_WickedSickEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_WickedSickEffect");
        spriteNum = 47173;
        borderStyle = 1;
    }

    public override void Apply()
    {
        base.Apply();

        EventManager.AddEvent(new CodexAddEffectEnemyEntryEvent(ToString()));
    }
}
