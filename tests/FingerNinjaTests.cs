using UnityEngine;
using Xunit;

public class FingerNinjaTests
{
	static void Hit(string piece, int times)
	{
		for (int i = 0; i < times; i++)
			Juego.Run("hit FingerNinja " + piece);
	}

	[Fact]
	public void ARoundEndingAtNoLivesSavesAndReportsTheRecordOnce()
	{
		Juego.Escena(6);
		Juego.Spawn("Man", 6);
		Juego.Spawn("Bomb");
		Hit("Man(Clone)", 6);
		Hit("Bomb(Clone)", 3);

		Assert.Equal(10, EstadoJuego.estadojuego.puntuacionMaxima);
		Assert.Equal(10, Social.scores["LEADERBOARD_ID"]);

		EstadoJuego.estadojuego.puntuacionMaxima = 0;
		Social.scores.Clear();
		Hit("Bomb(Clone)", 1);
		Assert.Equal(0, EstadoJuego.estadojuego.puntuacionMaxima);
		Assert.Empty(Social.scores);
	}
}
