/*
 * Builds each numbered scene in code after clearing the host. Every scene gets a main camera
 * tagged MainCamera, and every scene except the splash gets an EstadoJuego. After that, scene 0 is
 * the splash, 1 the menu, 2 to 5 levels 1 to 4, 6 finger slicing and 7 the grid. Scripts are found
 * by name in the game's assembly, and their public fields are set from name and value pairs. A
 * field name that no longer matches its script therefore fails only when that scene is loaded.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

// Builds each scene in code from the game's classes, as the engine would load it, and wires the
// public fields as the inspector would. Art is blank sprites; sound is left out.
public static class Scenes
{
	/// <summary>
	/// Scenes run from 0 to 7; Load rejects any other number with ArgumentException.
	/// </summary>
	public const int count = 8;
	/// <summary>
	/// Shared by every piece: sprite is the intact look and roto the broken one, whose name rota
	/// the tests read after a tap.
	/// </summary>
	static readonly Sprite sprite = new Sprite { name = "pieza" }, roto = new Sprite { name = "rota" };

	public static void Load(int n)
	{
		if (n < 0 || n >= count)
			throw new ArgumentException("no scene " + n);
		Host.Clear();
		Make("Main Camera").AddComponent<Camera>().gameObject.tag = "MainCamera";
		if (n > 0)
			Make("EstadoJuego").AddComponent<EstadoJuego>();
		if (n == 0)
			Make("SplashScreen").AddComponent<SplashScreen>();
		else if (n == 1)
			Menu();
		else if (n <= 5)
			Level(n - 1);
		else if (n == 6)
			FingerSlicing();
		else
			Add(Make("GridJuego1"), "GridJuego1", "col", 5, "fi", 8);
	}

	static void Menu()
	{
		GameObject mute = Make("Mute", 3, 4, collider: true);
		mute.AddComponent<Renderer>();
		Add(mute, "Mute", "mute", mute);
		GameObject panel = Make("HelpPanel", active: false);
		// Help and Close share the MenuHelp script and the hidden panel, and differ only in
		// nombreEscenaCargar: help shows the panel and menu hides it.
		Add(Make("Help", 0, -2, collider: true), "MenuHelp", "help", panel, "nombreEscenaCargar", "help");
		Add(Make("Close", 3, 3, collider: true), "MenuHelp", "help", panel, "nombreEscenaCargar", "menu");
		Add(Make("Link", 0, -3, collider: true), "Link", "Enlace", "https://example.com/");
	}

	/// <summary>
	/// Level n is scene n+1, and n suffixes script and field names, so Comenzar2, Puntuacion2 and
	/// puntuacion2 belong together. Only level 1 has fruit, medals and generator texts, and only
	/// levels 1 to 3 have a scrolling background.
	/// </summary>
	static void Level(int n)
	{
		GameObject intro = Make("Intro");
		Add(Make("Comenzar" + n, 0, -1, collider: true), "Comenzar" + n, "Intro", intro);
		Component puntuacion = Score("Puntuacion" + n);
		GameObject[] pieces = n == 1
			? new[] { Fruit("Man"), Fruit("Per"), Fruit("Bomb"), Piece("Itemsghost1", "Ghost", "Untagged") }
			: new[] { Piece("Items" + n, "Globo", "Destructor"), Piece("Itemsghost" + n, "GloboNegro", "GloboNegro") };
		List<GameObject> generators = Generators("GeneradorBloques" + n, pieces, n == 1);
		if (n == 1)
			Bonus();

		GameObject over = Make("GameOver", active: false);
		// The view reads the live score from the Puntuacion component. It writes the score, then
		// the record, into the two TextMesh components on the GameOver object.
		Component view = Add(over, "ActValorGameOver" + n, "puntuacion" + n, puntuacion,
			"totalPieza", over.AddComponent<TextMesh>(), "record", over.AddComponent<TextMesh>());
		if (n == 1)
			foreach (string medal in new[] { "MedallaBronce", "MedallaPlata", "MedallaOro", "MedallaPlatino", "MedallaDiamante", "MedallaSuper" })
				Add(view, medal, Make(medal, active: false));

		Component destructor = Add(Make("Destructor" + n, 0, -5, collider: true), "Destructor" + n,
			"camaraGameOver" + (n + 1), over, "Banner", Make("Banner", active: false));
		for (int i = 0; i < generators.Count; i++)
			Add(destructor, "Gen" + (i + 1), generators[i]);
		// From level 2 a fourth generator drops stars, and the Destructor also gets it as GenStar.
		if (n > 1)
		{
			GameObject genStar = Make("GenStar", 0, 6);
			Add(genStar, "GeneradorBloques" + n, "obj", new[] { Piece("Items" + n, "Star", "Star") });
			Add(destructor, "GenStar", genStar);
		}
		if (n < 4)
		{
			GameObject fondo = Make("Fondo");
			fondo.AddComponent<Renderer>();
			Add(fondo, "ScrollFondo" + n, "iniciarEnMovimiento", true, "velocidad", 0.1f);
		}
	}

	static void FingerSlicing()
	{
		Add(Make("Comenzar1", 0, -1, collider: true), "Comenzar1", "Intro", Make("Intro"));
		List<GameObject> generators = Generators("GeneradorBloques1",
			new[] { Fruit("Man"), Fruit("Bomb"), Piece("Items", "Pieza", "Des"), Piece("Itemsghost", "Ghost", "Des") }, true);
		Bonus();
		Score("Puntuacion");
		GameObject finger = Make("FingerNinja");
		finger.AddComponent<TrailRenderer>();
		finger.AddComponent<Collider2D>();
		// The names are offset by one: field vida holds Vida1, vida1 holds Vida2 and vida2 holds
		// Vida3.
		Add(finger, "FingerNinja", "puntosGanados", 5, "puntosPerdidos", -10, "puntosBonus", 10, "puntosPerfect", 20, "puntosCritical", 30,
			"vida", Make("Vida1", -3, 4), "vida1", Make("Vida2", -2, 4), "vida2", Make("Vida3", -1, 4),
			"Gen1", generators[0], "Gen2", generators[1], "Gen3", generators[2]);
	}

	static Component Score(string script)
	{
		GameObject score = Make(script, -2, 5);
		return Add(score, script, "marcador", score.AddComponent<TextMesh>());
	}

	static List<GameObject> Generators(string script, GameObject[] pieces, bool texts)
	{
		// Only level 1 and finger slicing get the Nivel, Target and BestScore texts. This one
		// array is reused, so all three generators share the same TextMesh objects and pieces
		// array.
		object[] fields = texts
			? new object[] { "obj", pieces, "Nivel", Text("Nivel", "1"), "Target", Text("Target", "200"), "BestScore", Text("BestScore", "0") }
			: new object[] { "obj", pieces };
		List<GameObject> generators = new List<GameObject>();
		for (int i = 1; i <= 3; i++)
		{
			generators.Add(Make("Generador" + i, 2 * i - 4, 6));
			Add(generators[i - 1], script, fields);
		}
		return generators;
	}

	static void Bonus()
	{
		GameObject bonus = Make("TextoBonus", 0, 2);
		Add(bonus, "Bonus1", "PuntosP", 35, "StarExpl", bonus.AddComponent<ParticleSystem>());
	}

	static TextMesh Text(string name, string text)
	{
		TextMesh mesh = Make(name, 3, 5).AddComponent<TextMesh>();
		mesh.text = text;
		return mesh;
	}

	// A level 1 piece, with its particle systems on the piece itself.
	static GameObject Fruit(string tag)
	{
		GameObject fruit = Piece("Items1", tag, tag);
		Add(fruit.GetComponent<Items1>(), "StarExpl", fruit.AddComponent<ParticleSystem>(),
			"BombaPuf", fruit.AddComponent<ParticleSystem>(), "BombaMecha", fruit.AddComponent<ParticleSystem>());
		return fruit;
	}

	// A tappable prefab: sprite, collider, its particle system and the script.
	static GameObject Piece(string script, string name, string tag)
	{
		GameObject piece = Host.Prefab(name);
		piece.tag = tag;
		piece.AddComponent<SpriteRenderer>().sprite = sprite;
		piece.AddComponent<Collider2D>();
		piece.AddComponent<ParticleSystem>();
		// Every piece scores 5 and prefixes its label with +, which gives the "+ 5" text that
		// LevelTests expects.
		Add(piece, script, "dañoSprite", sprite, "dañoSprite2", roto, "PuntosP", 5, "TextoP", "+");
		return piece;
	}

	static GameObject Make(string name, float x = 0, float y = 0, bool active = true, bool collider = false)
	{
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y);
		go.SetActive(active);
		if (collider)
			go.AddComponent<Collider2D>();
		return go;
	}

	static Component Add(GameObject go, string script, params object[] fields) =>
		Add(go.AddComponent(typeof(EstadoJuego).Assembly.GetType(script)), fields);

	// Sets the named public fields, as the inspector does.
	static Component Add(Component script, params object[] fields)
	{
		// Fields come in name and value pairs. A name with no public field makes GetField return
		// null, so SetValue throws NullReferenceException. A value of the wrong type makes
		// SetValue throw ArgumentException.
		for (int i = 0; i < fields.Length; i += 2)
			script.GetType().GetField((string)fields[i]).SetValue(script, fields[i + 1]);
		return script;
	}
}
