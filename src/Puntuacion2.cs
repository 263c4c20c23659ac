using UnityEngine;

public class Puntuacion2 : MonoBehaviour
{
	private int key2;
	private int _puntuacion2;
	/// <summary>
	/// Stored XORed with a new random key on every write. For example, 5 with key 12 is stored as 9
	/// and read back as 5.
	/// </summary>
	public int puntuacion2
	{
		get{return _puntuacion2 ^ key2;}
		set{
			key2 = Random.Range(0, int.MaxValue);
			_puntuacion2 = value ^ key2;
		}
	}
	
	public TextMesh marcador;
	
	// Use this for initialization
	void Start()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "incrementarPuntos2");
		NotificationCenter.DefaultCenter().AddObserver(this, "AcabaPartida2");
		// Se actualiza la puntuación
		ActualizarMarcador();
	}
	
	// Evento al tocar la pelota
	void incrementarPuntos2(Notification notificacion)
	{
		// Se recibe la cantidad de puntos a otorgar a través del notification
		int puntosOtorgar = (int) notificacion.data;
		// Se suma a los puntos totales
		puntuacion2 += puntosOtorgar;
		// Negative points can push the total below zero, and it is reset to 0.
		if(puntuacion2 >= 0){
			// Se actualiza el marcador
			ActualizarMarcador();
		}else if(puntuacion2 < 0){
			puntuacion2 = 0;
			ActualizarMarcador();
		}
	}
	
	private void AcabaPartida2(Notification notificacion){     
		// The record is saved only when it is strictly beaten.
		if(puntuacion2 > EstadoJuego.estadojuego.puntuacionMaxima2){
			EstadoJuego.estadojuego.puntuacionMaxima2=puntuacion2;
			EstadoJuego.estadojuego.Guardar();
		}
	}
	
	
	void ActualizarMarcador()
	{
		marcador.text = puntuacion2.ToString();
		
	}
	// Update is called once per frame
	void Update()
	{
	
	}
}
