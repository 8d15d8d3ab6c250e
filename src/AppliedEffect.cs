/// <summary>
/// Base of every status effect. An EffectManager holds at most one effect of each type: the first
/// instance is applied, each further one is combined into it, and each removed one is split off it.
/// </summary>
public class AppliedEffect
{
    public EffectManager effectManager;

    protected string description;
    protected string shortDescription;
    protected string cornerText;

    public string codexDescription;
    public string codexShortDescription;
    public int spriteNum;
    public int borderStyle;
    // How many instances are stacked in this effect; a new effect counts as one.
    public int effectCount;
    public bool showCodex;

    public AppliedEffect(EffectManager _effectManager)
    {
        effectManager = _effectManager;
        description = string.Empty;
        shortDescription = string.Empty;
        cornerText = string.Empty;
        effectCount = 1;
        showCodex = true;
    }

    public string Description
    {
        get { return description; }
        set { description = value; }
    }

    public string ShortDescription
    {
        get { return shortDescription; }
        set { shortDescription = value; }
    }

    public string CornerText
    {
        get { return cornerText; }
        set { cornerText = value; }
    }

    public virtual void Apply()
    {
    }

    public virtual void Remove()
    {
    }

    /// <summary>
    /// Called on the held effect when a further instance is added; by default it applies again.
    /// </summary>
    public virtual void CombineEffect(AppliedEffect _effect)
    {
        Apply();
    }

    /// <summary>
    /// Called on the held effect when one instance is taken away; by default it removes once.
    /// </summary>
    public virtual void SplitEffect(AppliedEffect _effect)
    {
        Remove();
    }
}
