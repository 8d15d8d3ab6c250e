/// <summary>
/// Grants physical resistance while applied. Apply builds a PhysicalResistEffect of 20, capped by
/// the player's MaxResistance or by 75 when there is no player, and registers it with the manager.
/// It then refreshes the texts with the resistance percentage and effectCount, and shows the count
/// in the corner only when it is above one. When the effect is on a player, Apply also raises a
/// TestRoboCopEvent. Remove builds a fresh resistance with the same 20 and cap and passes it to
/// RemoveEffectInstance. The constructor's texts use the fixed values 20 and 1 until Apply runs.
/// </summary>
public class StoneSkinEffect : AppliedEffect
{
    protected PhysicalResistEffect resistance;
    public StoneSkinEffect(EffectManager _effectManager) : base(_effectManager)
    {
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_StoneSkinEffect"), 20);
        ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_StoneSkinEffect"), 1);
        codexDescription = TextManager.getTextManager().GetText("EffectDescription_StoneSkinEffect_codex");
        codexShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_StoneSkinEffect_codex");
        spriteNum = 47169;
        borderStyle = 1;
    }

    public override void Apply()
    {
        base.Apply();

        int max = 75;
        if (GameManager.player != null) max = GameManager.player.MaxResistance;

        resistance = new PhysicalResistEffect(effectManager, 20, max);
        effectManager.AddEffectInstance(typeof(PhysicalResistEffect), resistance);
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_StoneSkinEffect"), resistance.resistancePercentage);
        ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_StoneSkinEffect"), effectCount);
        if (effectCount > 1) CornerText = effectCount + string.Empty; else CornerText = string.Empty;

        if ((effectManager.AffectedEntity & EffectFlags.Player) > 0) EventManager.AddEvent(new TestRoboCopEvent());
    }

    public override void Remove()
    {
        base.Remove();
        int max = 75;
        if (GameManager.player != null) max = GameManager.player.MaxResistance;

        resistance = new PhysicalResistEffect(effectManager, 20, max);
        effectManager.RemoveEffectInstance(typeof(PhysicalResistEffect), resistance);
    }
}
