/// <summary>
/// Event pairing a player with one GlyphItem, both set at construction.
/// </summary>
public class NotEnoughManaEvent : GameEvent
{
    public PlayerObject player;
    public int manaCost;
    public GlyphItem glyph;

    public NotEnoughManaEvent(PlayerObject _player, GlyphItem _glyph)
    {
        player = _player;
        glyph = _glyph;
    }
}
