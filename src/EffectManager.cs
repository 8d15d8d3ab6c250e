using System;
using System.Collections.Generic;

/// <summary>
/// The effects on one entity, at most one of each type. Stacking an effect raises its effectCount
/// and combines the new instance into the held one; taking instances away splits them off again.
/// </summary>
public class EffectManager
{
    protected Dictionary<Type, AppliedEffect> effects = new Dictionary<Type, AppliedEffect>();

    private EffectFlags affectedEntity;
    private DDGameObject inGameObject;

    /// <summary>
    /// _inGameObject is the entity's object on screen, or null when it has none.
    /// </summary>
    public EffectManager(EffectFlags _affectedEntity, DDGameObject _inGameObject)
    {
        affectedEntity = _affectedEntity;
        inGameObject = _inGameObject;
    }

    public EffectFlags AffectedEntity
    {
        get { return affectedEntity; }
    }

    public DDGameObject InGameObject
    {
        get { return inGameObject; }
    }

    public bool CheckEffect(Type _effectType)
    {
        return effects.ContainsKey(_effectType);
    }

    /// <summary>
    /// Builds the effect with its (EffectManager) constructor and adds it as one instance.
    /// </summary>
    public void AddEffect(Type _effectType)
    {
        AddEffectInstance(_effectType, (AppliedEffect)Activator.CreateInstance(_effectType, this));
    }

    public void AddEffectInstance(Type _effectType, AppliedEffect _effect)
    {
        AppliedEffect held;
        if (effects.TryGetValue(_effectType, out held))
        {
            held.effectCount++;
            held.CombineEffect(_effect);
        }
        else
        {
            // Stored before Apply, so Apply sees the effect as held and counted once.
            _effect.effectCount = 1;
            effects.Add(_effectType, _effect);
            _effect.Apply();
        }
    }

    /// <summary>
    /// Takes one instance off the held effect; at a count of 0 the effect leaves the manager.
    /// </summary>
    public void RemoveEffectInstance(Type _effectType, AppliedEffect _effect)
    {
        AppliedEffect held;
        if (!effects.TryGetValue(_effectType, out held)) return;

        held.effectCount--;
        held.SplitEffect(_effect);
        if (held.effectCount <= 0) effects.Remove(_effectType);
    }

    /// <summary>
    /// Removes the effect whatever its count, undoing each stacked instance.
    /// </summary>
    public void RemoveEffect(Type _effectType)
    {
        AppliedEffect held;
        if (!effects.TryGetValue(_effectType, out held)) return;

        // Taken out first, so a Remove that checks or adds effects sees it gone.
        effects.Remove(_effectType);
        while (held.effectCount > 0)
        {
            held.effectCount--;
            held.Remove();
        }
    }
}
