public class PlayerDeathEvent : GameEvent
{
    public PlayerObject player;
    public int currentHealth;
    public bool playerActuallyDied;

    //using this to cause multiple player deaths to show up in the event queue, which allows triggers to play properly/
    // in timely order (ie, if a player attacks with low health, triggers kills first, then attacks apply, etc)
    // allows fast sequences of damage that would normally kill player, such as fate doom attacks, to resolve properly
    public PlayerDeathEvent(PlayerObject _player)
    {
        player = _player;
        // Health is snapshotted at construction, so it may differ by the time the event is
        // handled.
        currentHealth = player.Health;
        // Always true here.
        playerActuallyDied = true;
    }
}
