/*
 * Drives finger slicing (scene 6) through trigger hits on the FingerNinja object and checks its
 * scoring, streak bonuses, clears, lives and pointer following. Each test spawns the pieces it
 * needs and hits them by clone name.
 */
using UnityEngine;
using Xunit;

public class FingerNinjaTests
{
	// A fresh fruit for each hit: every third hit's clear turns off the colliders of the fruit left.
	static void Fruits(int hits)
	{
		for (int i = 0; i < hits; i++)
		{
			Juego.Spawn("Man");
			Juego.Run("hit FingerNinja Man(Clone)");
		}
	}

	[Fact]
	public void ARoundEndingAtNoLivesSavesAndReportsTheRecordOnce()
	{
		Juego.Escena(6);
		Juego.Spawn("Bomb");
		Fruits(6);
		Juego.Repeat("hit FingerNinja Bomb(Clone)", 3);

		// Six fruit give 30 plus the 10 bonus at the fifth; three bombs at -10 each leave 10 when
		// the last life goes. A further bomb hit must neither save nor report again.
		Assert.Equal(10, EstadoJuego.estadojuego.puntuacionMaxima);
		Assert.Equal(10, Social.scores["LEADERBOARD_ID"]);

		EstadoJuego.estadojuego.puntuacionMaxima = 0;
		Social.scores.Clear();
		Juego.Repeat("hit FingerNinja Bomb(Clone)", 1);
		Assert.Equal(0, EstadoJuego.estadojuego.puntuacionMaxima);
		Assert.Empty(Social.scores);
	}

	[Fact]
	public void FruitStreaksEarnBonusesAtFiveTenAndFifteenUntilTheyStartAgain()
	{
		Juego.Escena(6);
		Juego.Spawn("Bomb");
		Fruits(15);
		// 15 fruit at 5 each make 75, plus 10, 20 and 30 at the fifth, tenth and fifteenth: 135.
		Assert.Equal("135", Juego.Get<TextMesh>("Puntuacion").text);
		Fruits(5);
		// The streak starts over after fifteen, so five more make 25 plus the 10 bonus again: 170.
		Assert.Equal("170", Juego.Get<TextMesh>("Puntuacion").text);
		Fruits(4);
		Juego.Repeat("hit FingerNinja Bomb(Clone)", 1);
		Fruits(1);
		// Four fruit add 20 (190), and the bomb takes 10 (180) and restarts the streak. The next
		// fruit then adds only 5 rather than a fifth-fruit bonus: 185.
		Assert.Equal("185", Juego.Get<TextMesh>("Puntuacion").text);
	}

	[Fact]
	public void EveryThirdFruitClearsAllFruit()
	{
		Juego.Escena(6);
		Juego.Spawn("Man", 5);
		Juego.Repeat("hit FingerNinja Man(Clone)", 2);
		Juego.Run("wait 0.7");
		Assert.Equal(3, Juego.Tagged("Man").Length);
		Juego.Repeat("hit FingerNinja Man(Clone)", 1);
		Juego.Run("wait 0.7");
		Assert.Empty(Juego.Tagged("Man"));
	}

	[Fact]
	public void EachBombCostsALifeAndThePenaltyAndTheLastClearsTheField()
	{
		Juego.Escena(6);
		Juego.Spawn("Pieza");
		Juego.Spawn("Bomb", 2);
		Fruits(5);
		Juego.Repeat("hit FingerNinja Bomb(Clone)", 1);
		Juego.Run("wait 0.02");
		// Five fruit make 25 plus the 10 bonus, and the bomb's -10 brings it back to 25.
		Assert.Equal("25", Juego.Get<TextMesh>("Puntuacion").text);
		Assert.False(Juego.Active("Vida1"));
		Assert.True(Juego.Active("Vida2"));

		Juego.Repeat("hit FingerNinja Bomb(Clone)", 1);
		Juego.Run("wait 0.02");
		Assert.False(Juego.Active("Vida2"));
		Assert.True(Juego.Active("Vida3") && Juego.Active("Generador1"));

		Juego.Repeat("hit FingerNinja Bomb(Clone)", 1);
		Juego.Run("wait 0.02");
		Assert.False(Juego.Active("Vida3") || Juego.Active("Generador1") || Juego.Active("Generador2") || Juego.Active("Generador3"));
		Assert.Empty(Juego.Tagged("Bomb"));
		Assert.Empty(Juego.Tagged("Des"));
	}

	[Fact]
	public void ItFollowsTheMouseOrOneTouchWhichAlsoSwitchesItsCollider()
	{
		Juego.Escena(6);
		GameObject finger = GameObject.Find("FingerNinja");
		Juego.Run("mouse 1 2", "wait 0.02");
		Assert.Equal(new Vector3(1, 2), finger.transform.position);

		Application.platform = RuntimePlatform.Android;
		Touch touch = new Touch { position = new Vector2(3, 4) };
		foreach (Touch[] touches in new[] { new[] { touch }, new Touch[0], new[] { touch }, new[] { touch, touch } })
		{
			Input.touches = touches;
			Juego.Run("wait 0.02");
			// On Android the collider is on only while exactly one touch is down, and the position
			// follows that touch.
			Assert.Equal(touches.Length == 1, finger.GetComponent<Collider2D>().enabled);
		}
		Assert.Equal(new Vector3(3, 4), finger.transform.position);
	}
}
