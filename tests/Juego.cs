using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Loads a scene of the host example on an empty save folder, and drives it with typed commands.
static class Juego
{
	static readonly string carpeta = Path.Combine(Path.GetTempPath(), "juego-tests-" + Environment.ProcessId);

	public static void Escena(int n)
	{
		Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", carpeta);
		if (Directory.Exists(carpeta))
			Directory.Delete(carpeta, true);
		Social.scores.Clear();
		Social.achievements.Clear();
		AudioListener.pause = false;
		Application.platform = RuntimePlatform.LinuxPlayer;
		Input.touches = new Touch[0];
		Host.sceneLoader = Scenes.Load;
		Scenes.Load(n);
	}

	public static void Run(params string[] commands)
	{
		foreach (string command in commands)
			Program.Command(command);
	}

	public static void Repeat(string command, int times)
	{
		for (int i = 0; i < times; i++)
			Program.Command(command);
	}

	public static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();
	public static GameObject[] Tagged(string tag) => GameObject.FindGameObjectsWithTag(tag);
	public static int Count(string name) => Host.sceneObjects.Count(g => g.name == name);
	public static int Spawned() => Host.sceneObjects.Count(g => g.name.EndsWith("(Clone)"));

	public static bool Active(string name) => GameObject.Find(name) != null;

	public static void Post(string name, object data = null) => NotificationCenter.DefaultCenter().PostNotification(null, name, data);

	// What the action writes to the console, its output and its errors alike.
	public static string Consola(Action accion)
	{
		TextWriter salida = Console.Out, errores = Console.Error;
		StringWriter escrito = new StringWriter();
		Console.SetOut(escrito);
		Console.SetError(escrito);
		try
		{
			accion();
		}
		finally
		{
			Console.SetOut(salida);
			Console.SetError(errores);
		}
		return escrito.ToString();
	}

	// Copies of a piece from a spawner's prefabs, one above the other, with a frame to start them.
	public static GameObject[] Spawn(string piece, int count = 1, string generator = "Generador1")
	{
		MonoBehaviour script = GameObject.Find(generator).GetComponent<MonoBehaviour>();
		GameObject prefab = ((GameObject[])script.GetType().GetField("obj").GetValue(script)).First(p => p.name == piece);
		GameObject[] copies = Enumerable.Range(0, count)
			.Select(i => (GameObject)UnityEngine.Object.Instantiate(prefab, new Vector3(0, i), Quaternion.identity)).ToArray();
		Run("wait 0.02");
		return copies;
	}
}
