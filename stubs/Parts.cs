// Stand-in for the Unity engine's (UnityEngine) components, values and services that the game's
// scripts call. Renderers, particles and sound keep their state and show or play nothing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }

		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y);
		public override string ToString() => $"({x:F2}, {y:F2})";
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public Vector3(float x, float y) : this(x, y, 0f) { }

		public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
	}

	public struct Quaternion
	{
		public static Quaternion identity => new Quaternion();
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color red => new Color(1f, 0f, 0f, 1f);
		public static Color green => new Color(0f, 1f, 0f, 1f);
		public static Color blue => new Color(0f, 0f, 1f, 1f);
		public static Color white => new Color(1f, 1f, 1f, 1f);
		public override string ToString() => $"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})";
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		// The upper bound is excluded.
		public static int Range(int min, int max) => random.Next(min, max);
		/// <summary>
		/// Excludes max, unlike Unity's float Range, which can return max itself.
		/// </summary>
		public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
		public static void LogException(Exception exception) => Console.Error.WriteLine(exception);
	}

	public enum RuntimePlatform { LinuxPlayer, Android }

	public struct Touch
	{
		public Vector2 position;
	}

	// The host sets the pointer and the touches.
	public static class Input
	{
		public static Vector3 mousePosition;
		public static Touch[] touches = new Touch[0];
		public static int touchCount => touches.Length;
		public static Touch GetTouch(int index) => touches[index];
	}

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;

		// The folder named by PERSISTENT_DATA_PATH, else one under the user's local data.
		public static string persistentDataPath
		{
			get
			{
				string path = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH")
					?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "juego");
				Directory.CreateDirectory(path);
				return path;
			}
		}

		public static void LoadLevel(int index) => Host.pendingScene = index;
		public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
	}

	public static class PlayerPrefs
	{
		static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");

		static Dictionary<string, int> Read() => File.Exists(FilePath)
			? File.ReadAllLines(FilePath).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
			: new Dictionary<string, int>();

		static void Write(Dictionary<string, int> prefs) => File.WriteAllLines(FilePath, prefs.Select(p => p.Key + "=" + p.Value));

		public static int GetInt(string key) => Read().TryGetValue(key, out int value) ? value : 0;

		/// <summary>
		/// Each change is written to the file at once, whereas Unity holds changes in memory until
		/// PlayerPrefs.Save or quit.
		/// </summary>
		public static void SetInt(string key, int value)
		{
			Dictionary<string, int> prefs = Read();
			prefs[key] = value;
			Write(prefs);
		}

		public static void DeleteKey(string key)
		{
			Dictionary<string, int> prefs = Read();
			prefs.Remove(key);
			Write(prefs);
		}

		public static void DeleteAll() => Write(new Dictionary<string, int>());
	}

	// Prefabs are text files under Resources/ beside the program, one component class name a line.
	public static class Resources
	{
		static Dictionary<string, GameObject> loaded = new Dictionary<string, GameObject>();
		static string Folder(string path) => Path.Combine(AppContext.BaseDirectory, "Resources", path);

		public static Object Load(string path) => LoadFile(Folder(path) + ".prefab");

		public static T[] LoadAll<T>(string path) where T : Object =>
			Directory.GetFiles(Folder(path), "*.prefab").OrderBy(f => f, StringComparer.Ordinal).Select(LoadFile).OfType<T>().ToArray();

		static GameObject LoadFile(string file)
		{
			if (!loaded.TryGetValue(file, out GameObject prefab) && File.Exists(file))
			{
				loaded[file] = prefab = Host.Prefab(Path.GetFileNameWithoutExtension(file));
				foreach (string line in File.ReadAllLines(file).Select(l => l.Trim()).Where(l => l != ""))
					prefab.AddComponent(AppDomain.CurrentDomain.GetAssemblies()
						.Select(a => a.GetType(line) ?? a.GetType("UnityEngine." + line)).First(t => t != null));
			}
			return prefab;
		}
	}

	// Stands in for the leaderboard service: it keeps the best score of each board and the
	// progress of each achievement.
	public static class Social
	{
		public static Dictionary<string, long> scores = new Dictionary<string, long>();
		public static Dictionary<string, double> achievements = new Dictionary<string, double>();

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			if (!scores.TryGetValue(board, out long best) || score > best)
				scores[board] = score;
			callback(true);
		}

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			achievements[achievementID] = progress;
			callback(true);
		}
	}

	public class Camera : Behaviour
	{
		public static Camera main => GameObject.FindGameObjectsWithTag("MainCamera").FirstOrDefault()?.GetComponent<Camera>();

		/// <summary>
		/// Returns the point unchanged, so screen coordinates serve as world coordinates; Unity
		/// maps them through the camera.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 position) => position;
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Vector2 mainTextureOffset;
	}

	public class Renderer : Component
	{
		Material ownMaterial;
		public string sortingLayerName;
		public Material material => ownMaterial ??= new Material();
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class TrailRenderer : Renderer { }

	public class Sprite : Object { }

	public class TextMesh : Component
	{
		public string text = "";
		public Color color = Color.white;
	}

	public class ParticleSystem : Component
	{
		public bool loop = true;
		public bool isPlaying { get; private set; }

		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}

	public class Collider2D : Behaviour { }

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		/// <summary>
		/// Plays nothing, whereas Unity creates a temporary object with an AudioSource that plays
		/// the clip at that point.
		/// </summary>
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) { }
	}

	public static class AudioListener
	{
		public static bool pause;
	}
}

namespace UnityEngine.UI
{
	public class Text : Component { }
}

namespace UnityEngine.SocialPlatforms
{
	public interface ISocialPlatform { }
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
	public class GameCenterPlatform { }
}
