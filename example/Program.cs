/*
 * Drives the game from text: Main installs Scenes.Load as the host's scene loader, builds scene 0,
 * then passes each input line to Command until the input ends. Command dispatches on the first
 * word and the word count. A wait steps whole frames, while click and hit each make one frame of
 * their own around the messages they send. Bad numbers, scene numbers and names throw
 * FormatException or ArgumentException, which print as one error line so that later commands still
 * run.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

// The host: it starts at scene 0, runs frames and reads typed commands, one a line, until the input
// ends. It delivers what the engine would: clicks, trigger contacts and the pointer.
public static class Program
{
	public static void Main()
	{
		Host.sceneLoader = Scenes.Load;
		Scenes.Load(0);
		string line;
		while ((line = Console.ReadLine()) != null)
			Command(line);
	}

	public static void Command(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try
		{
			// A blank line does nothing; a known word with the wrong count of words falls through
			// to the unknown-command error.
			if (words.Length == 0)
				return;
			else if (words[0] == "wait" && words.Length == 2)
				Wait(Number(words[1]));
			else if (words[0] == "load" && words.Length == 2)
				Scenes.Load(int.Parse(words[1]));
			else if (words[0] == "click" && words.Length == 2)
				Click(words[1]);
			else if (words[0] == "mouse" && words.Length == 3)
				Input.mousePosition = new Vector3(Number(words[1]), Number(words[2]));
			else if (words[0] == "hit" && words.Length == 3)
				Hit(words[1], words[2]);
			else if (words[0] == "show" && words.Length == 1)
				Show();
			else
				Console.WriteLine("error: unknown command: " + line);
		}
		catch (Exception e) when (e is FormatException || e is ArgumentException)
		{
			Console.WriteLine("error: " + e.Message);
		}
	}

	/// <summary>
	/// Invariant culture, so 0.02 parses the same under any locale.
	/// </summary>
	static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

	static void Wait(float seconds)
	{
		// Seconds are rounded to frames: at 50 frames a second, say, wait 0.02 is one frame and
		// wait 0.005 is none.
		for (int i = (int)Math.Round(seconds * Host.framesPerSecond); i > 0; i--)
			Host.Step();
	}

	// The first active object of that name whose collider is on, as a raycast would find it.
	static Collider2D Target(string name, bool clickable) =>
		Host.sceneObjects.Where(g => g.name == name && g.activeSelf && !(clickable && g.layer == 2))
			.Select(g => g.GetComponent<Collider2D>()).FirstOrDefault(c => c != null && c.enabled)
			?? throw new ArgumentException("nothing to " + (clickable ? "click" : "hit") + " named " + name);

	static void Click(string name)
	{
		Host.StartScripts();
		// Clicks skip layer 2, as a raycast skips it, so a piece moved there after a tap cannot be
		// clicked again.
		Target(name, true).SendMessage("OnMouseDown");
		Host.EndOfFrame();
	}

	static void Hit(string name, string other)
	{
		Host.StartScripts();
		Collider2D a = Target(name, false), b = Target(other, false);
		a.SendMessage("OnTriggerEnter2D", b);
		b.SendMessage("OnTriggerEnter2D", a);
		Host.EndOfFrame();
	}

	static void Show()
	{
		foreach (GameObject go in Host.sceneObjects.Where(g => g.activeSelf))
		{
			string line = go.name + " [" + go.tag + "] " + go.transform.position;
			foreach (TextMesh mesh in go.GetComponents<TextMesh>())
				line += " \"" + mesh.text + "\" " + mesh.color;
			Renderer renderer = go.GetComponent<Renderer>();
			// Text objects already print their colour with the text; otherwise a SpriteRenderer
			// shows its own colour and other renderers their material's.
			if (renderer != null && go.GetComponent<TextMesh>() == null)
				line += " " + ((renderer as SpriteRenderer)?.color ?? renderer.material.color);
			Console.WriteLine(line);
		}
		Console.WriteLine("AudioListener.pause " + AudioListener.pause);
		Console.WriteLine("leaderboard " + string.Join(", ", Social.scores.Select(s => s.Key + "=" + s.Value))
			+ "; achievements " + string.Join(", ", Social.achievements.Select(a => a.Key + "=" + a.Value)));
	}
}
