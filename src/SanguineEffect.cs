/*
 * Tracks a stacking blood percentage, stored as a fraction and shown in the effect's text and
 * corner label as a floored whole percent. Combining another instance adds that instance's
 * fraction to this one.
 */
using UnityEngine;

public class SanguineEffect : AppliedEffect
{
    /// <summary>
    /// This is a fraction rather than a percent: 0.05 displays as 5 after multiplying by 100 and
    /// flooring.
    /// </summary>
    public float bloodPercent;

    public SanguineEffect(EffectManager _effectManager) : base(_effectManager)
    {
        bloodPercent = 0.05f;
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_SanguineEffect"), Mathf.FloorToInt(bloodPercent * 100));
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_SanguineEffect");
        codexDescription = TextManager.getTextManager().GetText("EffectDescription_SanguineEffect_codex");
        codexShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_SanguineEffect_codex");
        spriteNum = 47164;
        borderStyle = 1;
    }
    /// <summary>
    /// Unlike the default constructor, this one leaves the codex texts unset.
    /// </summary>
    public SanguineEffect(EffectManager _effectManager, float _bloodPercent) : base(_effectManager)
    {
        bloodPercent = _bloodPercent;
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_SanguineEffect"), Mathf.FloorToInt(bloodPercent * 100));
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_SanguineEffect");
        spriteNum = 47164;
        borderStyle = 1;
    }
    public override void Apply()
    {
        base.Apply();
        // Text is rebuilt here and in CombineEffect so it follows bloodPercent after any change.
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_SanguineEffect"), Mathf.FloorToInt(bloodPercent * 100));
        CornerText = Mathf.FloorToInt(bloodPercent * 100) + string.Empty;
    }
    public override void CombineEffect(AppliedEffect _effect)
    {
        // The argument must be a SanguineEffect, or the cast throws. For example, 0.05 plus 0.05
        // gives 0.1, which is shown as 10.
        bloodPercent += ((SanguineEffect)_effect).bloodPercent;
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_SanguineEffect"), Mathf.FloorToInt(bloodPercent * 100));
        CornerText = Mathf.FloorToInt(bloodPercent * 100) + string.Empty;
    }
}
