/// <summary>
/// The music player's settings. Nothing plays here; it keeps the music volume (0 to 1). The one
/// instance is made on first use.
/// </summary>
public class MusicManager
{
	private static MusicManager musicManager;

	private float volume = 1f;

	public float Volume
	{
		get { return volume; }
		set { volume = value; }
	}

	public static MusicManager GetMusicManager()
	{
		if (musicManager == null) musicManager = new MusicManager();
		return musicManager;
	}
}
