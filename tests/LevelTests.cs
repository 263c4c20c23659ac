/*
 * Runs the four levels (level n in scene n+1) and finger slicing (scene 6, empty suffix) through
 * shared checks, with n used to build script, object and field names. Records are read by
 * reflection from EstadoJuego's puntuacionMaxima fields. Rounds end either through Destructor
 * trigger hits or through posted notifications.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class LevelTests
{
	/// <summary>
	/// n is the field-name suffix, so the empty string reads puntuacionMaxima, the finger-slicing
	/// record.
	/// </summary>
	static int Record(string n) => (int)typeof(EstadoJuego).GetField("puntuacionMaxima" + n).GetValue(EstadoJuego.estadojuego);

	[Theory]
	[InlineData(2, 1, 3)]
	[InlineData(3, 2, 4)]
	[InlineData(4, 3, 4)]
	[InlineData(5, 4, 4)]
	public void StartingARoundHidesTheIntroAndSpawnsUntilTheGeneratorsGo(int scene, int n, int generators)
	{
		Juego.Escena(scene);
		PlayerPrefs.SetInt("x", 1);
		PlayerPrefs.SetInt("countPer", 2);
		Juego.Run("click Comenzar" + n);
		Assert.False(Juego.Active("Intro"));
		// Only level 1's start resets countPer; x, which Mute sets, is left alone.
		Assert.Equal(n == 1 ? 0 : 2, PlayerPrefs.GetInt("countPer"));
		Assert.Equal(1, PlayerPrefs.GetInt("x"));
		// Starting spawns one piece per generator: three, plus GenStar from level 2 on.
		Assert.Equal(generators, Juego.Spawned());

		Juego.Run("wait 2.6");
		Assert.True(Juego.Spawned() >= 2 * generators);
		foreach (string name in new[] { "Generador1", "Generador2", "Generador3", "GenStar" })
			Object.Destroy(GameObject.Find(name));
		Juego.Run("wait 0.02");
		int spawned = Juego.Spawned();
		Juego.Run("wait 3");
		Assert.Equal(spawned, Juego.Spawned());
	}

	[Theory]
	[InlineData(6, "Pieza", "Puntuacion", "TextOnSpot(Clone)")]
	[InlineData(6, "Ghost", "Puntuacion", "TextOnSpot1(Clone)")]
	[InlineData(2, "Ghost", "Puntuacion1", "TextOnSpot1(Clone)")]
	[InlineData(3, "Globo", "Puntuacion2", "TextOnSpot(Clone)")]
	[InlineData(3, "GloboNegro", "Puntuacion2", "TextOnSpot1(Clone)")]
	[InlineData(4, "Globo", "Puntuacion3", "TextOnSpot(Clone)")]
	[InlineData(4, "GloboNegro", "Puntuacion3", "TextOnSpot1(Clone)")]
	[InlineData(5, "Globo", "Puntuacion4", "TextOnSpot(Clone)")]
	[InlineData(5, "GloboNegro", "Puntuacion4", "TextOnSpot1(Clone)")]
	public void ATapScoresOnceShowsALabelAndRemovesThePiece(int scene, string piece, string score, string label)
	{
		Juego.Escena(scene);
		GameObject tapped = Juego.Spawn(piece)[0];
		// The second click must not score again, so the score stays 5.
		Juego.Run("click " + piece + "(Clone)", "click " + piece + "(Clone)", "wait 0.04");

		Assert.Equal("5", Juego.Get<TextMesh>(score).text);
		Assert.Equal("+ 5", Juego.Get<TextMesh>(label).text);
		Assert.Equal("rota", tapped.GetComponent<SpriteRenderer>().sprite.name);
		Assert.True(tapped.GetComponent<ParticleSystem>().isPlaying);
		Juego.Run("wait 0.6");
		Assert.True(tapped == null);
	}

	[Theory]
	[InlineData(2, 1, "Ghost", "Man", "Man")]
	[InlineData(3, 2, "GloboNegro", "Globo", "Star")]
	[InlineData(4, 3, "GloboNegro", "Globo", "Star")]
	[InlineData(5, 4, "GloboNegro", "Globo", "Star")]
	public void TheDestructorEndsTheRoundShowsTheGameOverAndKeepsTheRecord(int scene, int n, string other, string ender, string cleared)
	{
		Juego.Escena(scene);
		GameObject[] others = Juego.Spawn(other, 2);
		Juego.Spawn(ender);
		Juego.Run("click Comenzar" + n);
		PlayerPrefs.SetInt("countMan", 2);
		// The tapped first piece is no longer a hit target, so the hit removes the second one, and
		// that does not end the round.
		Juego.Run("click " + other + "(Clone)", "hit Destructor" + n + " " + other + "(Clone)");
		Assert.True(others[1] == null);
		Assert.False(Juego.Active("GameOver"));

		Juego.Run("hit Destructor" + n + " " + ender + "(Clone)", "wait 0.04");
		Assert.True(Juego.Active("GameOver") && Juego.Active("Banner"));
		TextMesh[] texts = GameObject.Find("GameOver").GetComponents<TextMesh>();
		// By the time the view shows, the round's 5 is already the saved record. Both texts
		// therefore read 5, and the score stays white instead of green.
		Assert.Equal(new[] { "5", "5" }, texts.Select(t => t.text));
		Assert.Equal(Color.white, texts[0].color);
		Assert.Empty(Juego.Tagged(cleared));
		Assert.Equal(n == 1 ? 0 : 2, PlayerPrefs.GetInt("countMan"));
		Juego.Run("wait 1.1");
		int left = Juego.Spawned();
		Juego.Run("wait 3");
		Assert.Equal(left, Juego.Spawned());

		Juego.Run("load " + scene);
		Assert.Equal(5, Record(n.ToString()));
	}

	[Theory]
	[InlineData(6, "")]
	[InlineData(2, "1")]
	[InlineData(3, "2")]
	[InlineData(4, "3")]
	[InlineData(5, "4")]
	public void ANegativeTotalGoesBackToZeroAndOnlyABeatenRecordIsSaved(int scene, string n)
	{
		Juego.Escena(scene);
		Juego.Run("wait 0.02");
		// 10 then -20 would total -10, which goes back to 0; adding 3 then shows 3 rather than -7.
		Juego.Post("incrementarPuntos" + n, 10);
		Juego.Post("incrementarPuntos" + n, -20);
		Assert.Equal("0", Juego.Get<TextMesh>("Puntuacion" + n).text);
		Juego.Post("incrementarPuntos" + n, 3);
		Assert.Equal("3", Juego.Get<TextMesh>("Puntuacion" + n).text);

		// A score of 3 does not beat a record of 3, so nothing is saved and the reload reads 0.
		// After the reload, 4 beats 0 and is saved.
		typeof(EstadoJuego).GetField("puntuacionMaxima" + n).SetValue(EstadoJuego.estadojuego, 3);
		Juego.Post("AcabaPartida" + n);
		Juego.Run("load " + scene, "wait 0.02");
		Assert.Equal(0, Record(n));

		Juego.Post("incrementarPuntos" + n, 4);
		Juego.Post("AcabaPartida" + n);
		Juego.Run("load " + scene);
		Assert.Equal(4, Record(n));
	}

	[Theory]
	[InlineData(2, "1", 800, "ACHIEVEMENT_ID_1 ACHIEVEMENT_ID_2 ACHIEVEMENT_ID_3")]
	[InlineData(2, "1", 2000, "ACHIEVEMENT_ID_1 ACHIEVEMENT_ID_2 ACHIEVEMENT_ID_3 ACHIEVEMENT_ID_4 ACHIEVEMENT_ID_5 ACHIEVEMENT_ID_6")]
	[InlineData(6, "", 75, "ACHIEVEMENT_ID_25 ACHIEVEMENT_ID_50 ACHIEVEMENT_ID_75")]
	[InlineData(6, "", 200, "ACHIEVEMENT_ID_100 ACHIEVEMENT_ID_150 ACHIEVEMENT_ID_200 ACHIEVEMENT_ID_25 ACHIEVEMENT_ID_50 ACHIEVEMENT_ID_75")]
	public void TheRoundEndReportsTheScoreAndTheAchievementsReached(int scene, string n, int points, string reached)
	{
		Juego.Escena(scene);
		Juego.Run("wait 0.02");
		Juego.Post("incrementarPuntos" + n, points);
		Juego.Post("AcabaPartida" + n);

		Assert.Equal(points, Social.scores["LEADERBOARD_ID"]);
		// Keys are compared in ordinal order, where ACHIEVEMENT_ID_100 sorts before
		// ACHIEVEMENT_ID_25.
		Assert.Equal(reached.Split(' '), Social.achievements.Keys.OrderBy(k => k, System.StringComparer.Ordinal));
		Assert.All(Social.achievements.Values, progress => Assert.Equal(100.0, progress));
	}

	[Fact]
	public void EachTwoHundredPointsRaiseTheLevelOnceAndShortenTheSpawnDelay()
	{
		Juego.Escena(2);
		EstadoJuego.estadojuego.puntuacionMaxima1 = 450;
		Juego.Run("wait 0.02");
		Assert.Equal("450", Juego.Get<TextMesh>("BestScore").text);
		GeneradorBloques1 generador = Juego.Get<GeneradorBloques1>("Generador1");

		// The target is 200 times the level, and one post raises the level at most once. 600 gives
		// level 2 (target 400); posts of 601 and 602 give levels 3 and 4, and 603 falls short of
		// 800. Eight posts of 200 then climb from 803 to 2203, one level each, reaching level 12
		// and a target of 2400.
		Juego.Post("incrementarPuntos1", 199);
		Assert.Equal("1", Juego.Get<TextMesh>("Nivel").text);
		Juego.Post("incrementarPuntos1", 401);
		Assert.Equal("2", Juego.Get<TextMesh>("Nivel").text);
		Assert.Equal("400", Juego.Get<TextMesh>("Target").text);
		Assert.Equal(2.3f, generador.tiempoMax, 3);
		for (int i = 0; i < 3; i++)
			Juego.Post("incrementarPuntos1", 1);
		Assert.Equal("4", Juego.Get<TextMesh>("Nivel").text);

		for (int i = 0; i < 8; i++)
			Juego.Post("incrementarPuntos1", 200);
		Assert.Equal("12", Juego.Get<TextMesh>("Nivel").text);
		Assert.Equal("2400", Juego.Get<TextMesh>("Target").text);
		Assert.Equal(0.9f, generador.tiempoMax, 3);
	}

	[Fact]
	public void TheGameOverViewShowsOnlyTheHighestMedalAndGreensABeatenRecord()
	{
		Juego.Escena(2);
		Juego.Run("wait 0.02");
		EstadoJuego.estadojuego.puntuacionMaxima1 = 900;
		Juego.Post("incrementarPuntos1", 950);
		GameObject over = Host.sceneObjects.First(g => g.name == "GameOver");
		TextMesh[] texts = over.GetComponents<TextMesh>();
		over.SetActive(true);
		Juego.Run("wait 0.04");
		// 950 beats the old record of 900, so the score turns green and the gold medal alone
		// shows.
		Assert.Equal(new[] { "950", "900" }, texts.Select(t => t.text));
		Assert.Equal(Color.green, texts[0].color);
		Assert.Equal(new[] { "MedallaOro" }, Medals());

		Juego.Post("incrementarPuntos1", 600);
		Juego.Post("AcabaPartida1");
		over.SetActive(false);
		over.SetActive(true);
		Juego.Run("wait 0.04");
		Assert.Equal(Color.white, texts[0].color);
		Assert.Equal(new[] { "MedallaDiamante" }, Medals());

		EstadoJuego.estadojuego = null;
		// With no EstadoJuego the view logs nothing, and both texts keep 1550.
		Assert.Equal("", Juego.Consola(() =>
		{
			over.SetActive(false);
			over.SetActive(true);
		}));
		Assert.Equal(new[] { "1550", "1550" }, texts.Select(t => t.text));
	}

	static string[] Medals() => Host.sceneObjects.Where(g => g.activeSelf && g.name.StartsWith("Medalla")).Select(g => g.name).ToArray();
}
