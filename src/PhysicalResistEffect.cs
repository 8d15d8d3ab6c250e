using UnityEngine;

/// <summary>
/// Physical resistance in percent. Stacked instances add their amounts, shown up to the cap; a
/// removed instance takes its own amount back off.
/// </summary>
public class PhysicalResistEffect : AppliedEffect
{
    public int resistancePercentage;

    protected int amount;
    protected int maxResistance;
    // The sum of every stacked amount, before the cap.
    protected int totalAmount;

    public PhysicalResistEffect(EffectManager _effectManager, int _amount, int _maxResistance) : base(_effectManager)
    {
        amount = _amount;
        maxResistance = _maxResistance;
        totalAmount = _amount;
        resistancePercentage = Mathf.Min(totalAmount, maxResistance);
    }

    public override void CombineEffect(AppliedEffect _effect)
    {
        totalAmount += ((PhysicalResistEffect)_effect).amount;
        resistancePercentage = Mathf.Min(totalAmount, maxResistance);
    }

    public override void SplitEffect(AppliedEffect _effect)
    {
        totalAmount -= ((PhysicalResistEffect)_effect).amount;
        resistancePercentage = Mathf.Min(totalAmount, maxResistance);
    }
}
