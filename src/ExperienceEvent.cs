/*
 * Event recording experience a player earns from an enemy, split into a base amount and a separate
 * bonus amount.
 */
using UnityEngine;


public class ExperienceEvent : GameEvent
{
    public PlayerObject player;
    public EnemyBase enemy;
    public int experience;
    public int bonusExperience;

    public ExperienceEvent(PlayerObject _player, EnemyBase _enemy, int _experience, int _bonusExperience)
    {
        player = _player;
        experience = _experience;
        enemy = _enemy;
        bonusExperience = _bonusExperience;
    }

    /// <summary>
    /// Short form for awards without a bonus; bonusExperience becomes 0.
    /// </summary>
    public ExperienceEvent(PlayerObject _player, EnemyBase _enemy, int _experience)
    {
        player = _player;
        experience = _experience;
        enemy = _enemy;
        bonusExperience = 0;
    }

    /// <summary>
    /// Reports only the base amount, so 50 plus a 10 bonus reads "... Player earns 50 xp.".
    /// </summary>
    public override string ToString()
    {
        return base.ToString() + " Player earns " + experience.ToString() + " xp.";
    }
}
