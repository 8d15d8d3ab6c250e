// Stand-in for the Unity engine's runtime services: Time, Debug, Application, PlayerPrefs and
// Camera. Nothing is drawn; the camera only converts between its 800 by 600 pixels and the world
// (30 pixels a world unit).
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>The fixed frame step of the frame loop.</summary>
		public static float deltaTime = 1f / 30f;
		public static float time;
	}

	public static class Debug
	{
		public static void Log(object _message)
		{
			Engine.Print("[log] " + _message);
		}
	}

	public static class Application
	{
		private static string data = Path.Combine(Directory.GetCurrentDirectory(), "Data").Replace('\\', '/');

		/// <summary>
		/// The data folder: a setting, by default a folder Data in the working directory.
		/// </summary>
		public static string dataPath
		{
			get { return data; }
			set { data = value.Replace('\\', '/').TrimEnd('/'); }
		}

		public static void OpenURL(string _url)
		{
			Engine.Print("[open url] " + _url);
		}
	}

	/// <summary>
	/// Keeps its keys in a file in the data folder, so they last between runs.
	/// </summary>
	public static class PlayerPrefs
	{
		private static Dictionary<string, string> values;
		private static string loadedFrom;

		private static string FilePath
		{
			get { return Application.dataPath + "/PlayerPrefs.txt"; }
		}

		private static Dictionary<string, string> Values
		{
			get
			{
				if (values == null || loadedFrom != FilePath)
				{
					values = new Dictionary<string, string>();
					loadedFrom = FilePath;
					if (File.Exists(FilePath))
					{
						foreach (string line in File.ReadAllLines(FilePath))
						{
							int tab = line.IndexOf('\t');
							if (tab > 0) values[line.Substring(0, tab)] = line.Substring(tab + 1).Replace("\\n", "\n");
						}
					}
				}
				return values;
			}
		}

		public static string GetString(string _key)
		{
			string value;
			return Values.TryGetValue(_key, out value) ? value : string.Empty;
		}

		public static void SetString(string _key, string _value)
		{
			Values[_key] = _value;
			Directory.CreateDirectory(Application.dataPath);
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> pair in values) lines.Add(pair.Key + "\t" + pair.Value.Replace("\n", "\\n"));
			File.WriteAllLines(FilePath, lines);
		}

		public static bool HasKey(string _key)
		{
			return Values.ContainsKey(_key);
		}
	}

	public class Camera
	{
		public const float PixelsPerUnit = 30f;

		private static Camera main = new Camera();

		public static Camera mainCamera
		{
			get { return main; }
		}

		public int pixelWidth
		{
			get { return 800; }
		}

		public int pixelHeight
		{
			get { return 600; }
		}

		public Vector3 ScreenToWorldPoint(Vector3 _screen)
		{
			return new Vector3(_screen.x / PixelsPerUnit, _screen.y / PixelsPerUnit, _screen.z);
		}
	}
}
