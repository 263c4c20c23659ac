using UnityEngine;

public class Puntuacion3 : MonoBehaviour
{
	private int key3;
	private int _puntuacion3;
	/// <summary>
	/// Stored XORed with a new random key on every write. For example, 5 with key 12 is stored as 9
	/// and read back as 5.
	/// </summary>
	public int puntuacion3
	{
		get{return _puntuacion3 ^ key3;}
		set{
			key3 = Random.Range(0, int.MaxValue);
			_puntuacion3 = value ^ key3;
		}
	}
	
	public TextMesh marcador;
	
	// Use this for initialization
	void Start()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "incrementarPuntos3");
		NotificationCenter.DefaultCenter().AddObserver(this, "AcabaPartida3");
		// Se actualiza la puntuación
		ActualizarMarcador();
	}
	
	// Evento al tocar la pelota
	void incrementarPuntos3(Notification notificacion)
	{
		// Se recibe la cantidad de puntos a otorgar a través del notification
		int puntosOtorgar = (int) notificacion.data;
		// Se suma a los puntos totales
		puntuacion3 += puntosOtorgar;
		// Negative points can push the total below zero, and it is reset to 0.
		if(puntuacion3 >= 0){
			// Se actualiza el marcador
			ActualizarMarcador();
		}else if(puntuacion3 < 0){
			puntuacion3 = 0;
			ActualizarMarcador();
		}
	}
	
	private void AcabaPartida3(Notification notificacion){     
		// The record is saved only when it is strictly beaten.
		if(puntuacion3 > EstadoJuego.estadojuego.puntuacionMaxima3){
			EstadoJuego.estadojuego.puntuacionMaxima3=puntuacion3;
			EstadoJuego.estadojuego.Guardar();
		}
	}
	
	
	void ActualizarMarcador()
	{
		marcador.text = puntuacion3.ToString();
		
	}
	// Update is called once per frame
	void Update()
	{
	
	}
}
