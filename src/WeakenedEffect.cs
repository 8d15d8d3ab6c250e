/*
 * Holds a stacking weaken amount that grows when effects combine and shrinks when they split, and
 * keeps its text and corner label in step with that amount. Apply and CombineEffect play a weaken
 * sound for player or enemy managers, depending on the EffectFlags bits. Both constructors and
 * every method raise a UIPlayerDamageEvent for GameManager.player. The corner label shows the
 * amount only when it is above 1.
 */
using UnityEngine;

public class WeakenedEffect : AppliedEffect
{
    /// <summary>
    /// A float amount: at 1 the corner label is blank, and at 2.5 it reads 2.5.
    /// </summary>
    public float weakenAmount;

    public WeakenedEffect(EffectManager _effectManager, float _weakenAmount) : base(_effectManager)
    {
        weakenAmount = _weakenAmount;
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_WeakenedEffect"), weakenAmount);
        ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_WeakenedEffect"), weakenAmount);
        codexDescription = TextManager.getTextManager().GetText("EffectDescription_WeakenedEffect_codex");
        codexShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_WeakenedEffect_codex");
        spriteNum = 47171;
        borderStyle = 1;
        // This event is raised at construction as well as in Apply, so it fires even if the effect
        // is never applied.
        EventManager.AddEvent(new UIPlayerDamageEvent(GameManager.player));
    }

    /// <summary>
    /// The default amount is 1, and the codex texts are left unset.
    /// </summary>
    public WeakenedEffect(EffectManager _effectManager) : base(_effectManager)
    {
        weakenAmount = 1;
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_WeakenedEffect"), weakenAmount);
        ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_WeakenedEffect"), weakenAmount);
        spriteNum = 47171;
        borderStyle = 1;
        EventManager.AddEvent(new UIPlayerDamageEvent(GameManager.player));
    }

    public override void Apply()
    {
        base.Apply();
        // Player and Enemy are tested separately, so a manager with both flags sends two sound
        // events.
        if ((effectManager.AffectedEntity & EffectFlags.Player) > 0) EventManager.AddEvent(new AudioWeakenEvent(0, true));
        if ((effectManager.AffectedEntity & EffectFlags.Enemy) > 0) EventManager.AddEvent(new AudioWeakenEvent(0, false));

        EventManager.AddEvent(new UIPlayerDamageEvent(GameManager.player));
        if (weakenAmount > 1)
            CornerText = weakenAmount + string.Empty;
        else
            CornerText = string.Empty;
    }
    public override void Remove()
    {
        base.Remove();
        EventManager.AddEvent(new UIPlayerDamageEvent(GameManager.player));
        if (weakenAmount > 1)
            CornerText = weakenAmount + string.Empty;
        else
            CornerText = string.Empty;
    }

    public override void CombineEffect(AppliedEffect _effect)
    {
        // Amounts add, so 1 combined with 2 gives 3, shown as corner text 3. The argument must be
        // a WeakenedEffect, or the cast throws.
        weakenAmount += ((WeakenedEffect)_effect).weakenAmount;
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_WeakenedEffect"), weakenAmount);
        ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_WeakenedEffect"), weakenAmount);

        if ((effectManager.AffectedEntity & EffectFlags.Player) > 0) EventManager.AddEvent(new AudioWeakenEvent(0, true));
        if ((effectManager.AffectedEntity & EffectFlags.Enemy) > 0) EventManager.AddEvent(new AudioWeakenEvent(0, false));

        EventManager.AddEvent(new UIPlayerDamageEvent(GameManager.player));
        if (weakenAmount > 1)
            CornerText = weakenAmount + string.Empty;
        else
            CornerText = string.Empty;
    }

    public override void SplitEffect(AppliedEffect _effect)
    {
        // Unlike CombineEffect, splitting plays no sound.
        weakenAmount -= ((WeakenedEffect)_effect).weakenAmount;
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_WeakenedEffect"), weakenAmount);
        ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_WeakenedEffect"), weakenAmount);

        // At zero or below, the effect removes itself; for example, 2 split by 2 leaves 0. The UI
        // event and label update still run afterwards, so two UIPlayerDamageEvents are raised.
        if (weakenAmount <= 0) Remove();

        EventManager.AddEvent(new UIPlayerDamageEvent(GameManager.player));
        if (weakenAmount > 1)
            CornerText = weakenAmount + string.Empty;
        else
            CornerText = string.Empty;
    }
}
