/*
 * Checks two things: NotificationCenter reaches a live score object and stops once it is
 * destroyed, and records saved by EstadoJuego.Guardar return after another scene loads.
 */
using UnityEngine;
using Xunit;

public class EstadoTests
{
	[Fact]
	public void NotificationCenterDeliversToLiveObserversOnly()
	{
		Juego.Escena(2);
		Juego.Run("wait 0.02");
		NotificationCenter centro = NotificationCenter.DefaultCenter();
		Puntuacion1 puntuacion = Juego.Get<Puntuacion1>("Puntuacion1");

		centro.PostNotification(puntuacion, "incrementarPuntos1", 30);
		Assert.Equal(30, puntuacion.puntuacion1);
		centro.PostNotification(puntuacion, "PersonajeEmpiezaAcorrer1");
		// The start message makes each of the three generators spawn one piece; after the death
		// message, three seconds pass with no new spawn.
		Assert.Equal(3, Juego.Spawned());
		centro.PostNotification(puntuacion, "PersonajeMuere1");
		Juego.Run("wait 3");
		Assert.Equal(3, Juego.Spawned());

		Object.Destroy(puntuacion.gameObject);
		Juego.Run("wait 0.02");
		centro.PostNotification(puntuacion, "incrementarPuntos1", 5);
		Assert.Equal("30", puntuacion.marcador.text);
	}

	[Fact]
	public void RecordsSurviveARestart()
	{
		Juego.Escena(2);
		EstadoJuego.estadojuego.puntuacionMaxima = 7;
		EstadoJuego.estadojuego.puntuacionMaxima3 = 300;
		EstadoJuego.estadojuego.Guardar();

		Juego.Run("load 4");
		Assert.Equal(7, EstadoJuego.estadojuego.puntuacionMaxima);
		Assert.Equal(300, EstadoJuego.estadojuego.puntuacionMaxima3);
		Assert.Equal(0, EstadoJuego.estadojuego.puntuacionMaxima1);
	}
}
