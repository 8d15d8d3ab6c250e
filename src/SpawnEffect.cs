/*
 * Carries the type of creature to spawn, which defaults to CaveSerpentSmall. The second
 * constructor lets the caller choose the type, and both constructors share the same text and icon.
 */
using System;

public class SpawnEffect : AppliedEffect
{
    /// <summary>
    /// This field is public and set only in the constructors; nothing in this class reads it.
    /// </summary>
    public Type spawnType;
    public SpawnEffect(EffectManager _effectManager) : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_SpawnEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_SpawnEffect");
        spawnType = typeof(CaveSerpentSmall);
        spriteNum = 47167;
        borderStyle = 1;
    }

    public SpawnEffect(EffectManager _effectManager, Type _spawnType) : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_SpawnEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_SpawnEffect");
        spawnType = _spawnType;
        spriteNum = 47167;
        borderStyle = 1;
    }
}
