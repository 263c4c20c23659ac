/*
 * Checks the splash, menu and grid scenes, the level backgrounds and the Fruit script: each test
 * loads its scene, drives it with commands and reads objects back by name.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void TheSplashLoadsTheMenuAfterThreeSeconds()
	{
		Juego.Escena(0);
		Juego.Run("wait 2.9");
		Assert.True(Juego.Active("SplashScreen"));
		Juego.Run("wait 0.2");
		Assert.False(Juego.Active("SplashScreen"));
		Assert.True(Juego.Active("Mute"));
	}

	[Fact]
	public void MuteTogglesThePauseAndItsColourAndIsRestoredAtTheStart()
	{
		Juego.Escena(1);
		Juego.Run("click Mute");
		Assert.True(AudioListener.pause);
		// Mute stores its state in the x pref, and loading the menu again restores the pause and
		// the red colour from it.
		Assert.Equal(1, PlayerPrefs.GetInt("x"));
		AudioListener.pause = false;
		Juego.Run("load 1", "wait 0.02");
		Assert.Equal(Color.red, Juego.Get<Renderer>("Mute").material.color);
		Assert.True(AudioListener.pause);

		Juego.Run("click Mute");
		Assert.False(AudioListener.pause);
		Assert.Equal(Color.blue, Juego.Get<Renderer>("Mute").material.color);
		Assert.Equal(0, PlayerPrefs.GetInt("x"));
		Juego.Run("click Mute");
		Assert.True(AudioListener.pause);
		Assert.Equal(Color.red, Juego.Get<Renderer>("Mute").material.color);
	}

	[Fact]
	public void HelpShowsThePanelAndCloseHidesIt()
	{
		Juego.Escena(1);
		Juego.Run("click Help");
		Assert.True(Juego.Active("HelpPanel"));
		Juego.Run("click Close");
		Assert.False(Juego.Active("HelpPanel"));
	}

	[Fact]
	public void LinkOpensItsAddress()
	{
		Juego.Escena(1);
		Assert.Contains("https://example.com/", Juego.Consola(() => Juego.Run("click Link")));
	}

	[Fact]
	public void TheGridNumbersItsPrefabsAndFillsEveryCell()
	{
		Juego.Escena(7);
		Juego.Run("wait 0.02");
		// The two PrefabsF prefabs, taken in ordinal file order, get ids 0 and 1. The 5 by 8 grid
		// places cells from x -2 to 2 and from y -4 to 3, column by column.
		Assert.Equal(new[] { 0, 1 }, Resources.LoadAll<GameObject>("PrefabsF").Select(p => p.GetComponent<Grid1>().id));
		Assert.Equal(from x in Enumerable.Range(0, 5) from y in Enumerable.Range(0, 8) select new Vector3(x - 2, y - 4),
			Host.sceneObjects.Where(g => g.GetComponent<Grid1>() != null).Select(g => g.transform.position));
	}

	[Theory]
	[InlineData(2)]
	[InlineData(3)]
	[InlineData(4)]
	public void TheBackgroundScrollsByElapsedTimeWrappedIntoOne(int scene)
	{
		Juego.Escena(scene);
		Juego.Run("wait 12");
		// The offset is velocidad 0.1 times the elapsed time, with the whole part dropped: an
		// elapsed 11.98 gives 1.198, which becomes 0.198.
		Assert.Equal(0.198f, Juego.Get<Renderer>("Fondo").material.mainTextureOffset.x, 3);
	}

	[Fact]
	public void AFruitRemovesItsWholeObject()
	{
		Juego.Escena(6);
		GameObject fruta = new GameObject("Fruta");
		fruta.AddComponent<Fruit>().instanciarDestruir();
		Juego.Run("wait 0.02");
		Assert.True(fruta == null);
	}
}
