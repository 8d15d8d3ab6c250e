/// <summary>
/// Effect whose texts are formatted with effectCount as it stands during construction. Its Apply
/// raises a codex enemy entry event after the base apply, and no borderStyle is set.
/// </summary>
public class ZotEffect : AppliedEffect
{
    public ZotEffect(EffectManager _effectManager) : base(_effectManager)
    {
        spriteNum = 6151;
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_ZotEffect"), effectCount);
        ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_ZotEffect"), effectCount);
    }

    public override void Apply()
    {
        base.Apply();
        EventManager.AddEvent(new CodexAddEffectEnemyEntryEvent(ToString()));
    }
}
