/*
 * Taps level 1 pieces in scene 2 by clicking their clones. It checks per-kind tap counts in
 * PlayerPrefs, the tint and layer change, clears of a whole kind, the bonus, bomb clears and a
 * bomb's timeout.
 */
using UnityEngine;
using Xunit;

public class Items1Tests
{
	[Fact]
	public void EachTapCountsItsKindTintsThePieceAndPutsItOutOfReach()
	{
		Juego.Escena(2);
		GameObject man = Juego.Spawn("Man")[0];
		Juego.Spawn("Per");
		// The second click on Man is not counted, because the tapped piece has moved to layer 2;
		// countMan stays at 1.
		Juego.Repeat("click Man(Clone)", 2);
		Juego.Repeat("click Per(Clone)", 1);

		Assert.Equal(1, PlayerPrefs.GetInt("countMan"));
		Assert.Equal(1, PlayerPrefs.GetInt("countPer"));
		Assert.Equal(new Color(0f, 0f, 0f, 0.5f), man.GetComponent<SpriteRenderer>().color);
		Assert.Equal(2, man.layer);
		Assert.True(man.GetComponent<ParticleSystem>().isPlaying);
	}

	[Fact]
	public void TheFourthTapOfAKindClearsTheWholeKindAndResetsItsCount()
	{
		Juego.Escena(2);
		GameObject[] fruit = Juego.Spawn("Man", 5);
		GameObject per = Juego.Spawn("Per")[0];
		Juego.Repeat("click Man(Clone)", 3);
		Assert.Equal(3, PlayerPrefs.GetInt("countMan"));
		Juego.Repeat("click Man(Clone)", 1);
		Juego.Run("wait 0.5");

		Assert.All(fruit, piece => Assert.True(piece == null));
		Assert.True(per != null);
		Assert.Equal(0, PlayerPrefs.GetInt("countMan"));
		// Five Man pieces at 5 points each give 25, with one TextOnSpot label per cleared piece.
		Assert.Equal("25", Juego.Get<TextMesh>("Puntuacion1").text);
		Assert.Equal(5, Juego.Count("TextOnSpot(Clone)"));
	}

	[Theory]
	[InlineData(6, false)]
	[InlineData(7, true)]
	public void AClearOfSevenOrMorePiecesShowsTheBonus(int pieces, bool bonus)
	{
		Juego.Escena(2);
		Juego.Spawn("Per", pieces);
		Juego.Repeat("click Per(Clone)", 4);

		Assert.Equal(bonus ? 1 : 0, Juego.Count("TextOnSpot2(Clone)"));
		Assert.Equal(bonus, Juego.Get<ParticleSystem>("TextoBonus").isPlaying);
	}

	[Fact]
	public void ABombTapClearsEveryBombAndShowsTheBombText()
	{
		Juego.Escena(2);
		Juego.Spawn("Bomb", 3);
		Juego.Repeat("click Bomb(Clone)", 1);

		Assert.Equal(3, Juego.Count("TextOnSpot1(Clone)"));
		Assert.Equal(1, Juego.Count("TextOnSpot3(Clone)"));
		// Three bombs at 5 points each make 15.
		Assert.Equal("15", Juego.Get<TextMesh>("Puntuacion1").text);
		Juego.Run("wait 0.24");
		Assert.Empty(Juego.Tagged("Bomb"));
	}

	[Fact]
	public void AnUntappedBombFizzlesAfterTenSecondsAndScoresNothing()
	{
		Juego.Escena(2);
		Items1 bomb = Juego.Spawn("Bomb")[0].GetComponent<Items1>();
		// Nothing happens by 9.9 seconds. By 10.05 the puff plays and the broken sprite shows, and
		// 0.2 seconds later the bomb is gone.
		Juego.Run("wait 9.9");
		Assert.False(bomb.BombaPuf.isPlaying);
		Juego.Run("wait 0.15");
		Assert.True(bomb.BombaPuf.isPlaying);
		Assert.Equal("rota", bomb.GetComponent<SpriteRenderer>().sprite.name);
		Juego.Run("wait 0.2");

		Assert.True(bomb == null);
		Assert.Equal("0", Juego.Get<TextMesh>("Puntuacion1").text);
	}
}
