/*
 * While applied, this effect suppresses several other effects on the same manager and plays a
 * looping slow animation on the entity's game object. Apply records which of blink, first strike,
 * magic retaliation and cowardly were present, removes them and logs a codex entry. Remove
 * restores each recorded effect that is not already back and destroys the animation. Apply has to
 * run before Remove, or the flags and sprite mean nothing.
 */
using UnityEngine;

public class SlowedEffect : AppliedEffect
{
    /// <summary>
    /// Apply sets a flag for each effect it removed, and Remove reads these flags so that only
    /// those effects are restored.
    /// </summary>
    private bool blink = false;
    private bool retaliate = false;
    private bool coward = false;
    private bool firstStrike = false;

    /// <summary>
    /// Animation child that Apply creates when the entity has a game object; it stays null
    /// otherwise.
    /// </summary>
    private AnimSprite effectSprite;

    public SlowedEffect(EffectManager _effectManager) : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_SlowedEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_SlowedEffect");
        spriteNum = 47165;
        borderStyle = 1;
    }

    public override void Apply()
    {
        base.Apply();

        // Clearing the flags first stops flags left over from an earlier application from
        // restoring effects that are no longer present.
        blink = false;
        firstStrike = false;
        coward = false;
        retaliate = false;

        if (effectManager.CheckEffect(typeof(BlinkEffect)))
        {
            blink = true;
            effectManager.RemoveEffect(typeof(BlinkEffect));
        }
        if (effectManager.CheckEffect(typeof(FirstStrikeEffect)))
        {
            firstStrike = true;
            effectManager.RemoveEffect(typeof(FirstStrikeEffect));
        }
        // This effect is removed without setting a flag, so Remove never restores a once-off first
        // strike.
        if (effectManager.CheckEffect(typeof(OnceOffFirstStrikeEffect)))
        {
            effectManager.RemoveEffect(typeof(OnceOffFirstStrikeEffect));
        }
        if (effectManager.CheckEffect(typeof(MagicRetaliationEffect)))
        {
            retaliate = true;
            effectManager.RemoveEffect(typeof(MagicRetaliationEffect));
        }
        if (effectManager.CheckEffect(typeof(CowardlyEffect)))
        {
            coward = true;
            effectManager.RemoveEffect(typeof(CowardlyEffect));
        }

        EventManager.AddEvent(new CodexAddEffectEnemyEntryEvent(ToString()));

        // Add slowed anim
        if (effectManager.InGameObject != null)
        {
            // The random frame rate and starting frame keep several slowed entities from animating
            // in lockstep.
            effectSprite = AnimSprite.CreateNew("textures/Animations/SlowSequence", new Vector4(0, 0, 64, 64), Random.Range(12, 16), 8, 1f, 1f, true, true, true);
            effectManager.InGameObject.AddChild(effectSprite);
            effectSprite.transform.localPosition = new Vector3(0.5f, 0.8666667f, -0.5f);
            effectSprite.PlayRandomFrame();
            effectSprite.Play(0f, true);
        }
    }

    public override void Remove()
    {
        base.Remove();

        // The CheckEffect guard stops a second copy being added if the effect was granted again
        // while the entity was slowed.
        if (blink && !effectManager.CheckEffect(typeof(BlinkEffect))) effectManager.AddEffect(typeof(BlinkEffect));
        if (firstStrike && !effectManager.CheckEffect(typeof(FirstStrikeEffect))) effectManager.AddEffect(typeof(FirstStrikeEffect));
        if (retaliate && !effectManager.CheckEffect(typeof(MagicRetaliationEffect))) effectManager.AddEffect(typeof(MagicRetaliationEffect));
        if (coward && !effectManager.CheckEffect(typeof(CowardlyEffect))) effectManager.AddEffect(typeof(CowardlyEffect));

        // The null check covers entities without a game object, and resetting to null stops a
        // second Remove from destroying the sprite twice.
        if (effectSprite != null)
        {
            effectSprite.Destroy();
            effectSprite = null;
        }
    }
}
