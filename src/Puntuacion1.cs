using UnityEngine;

public class Puntuacion1 : MonoBehaviour
{
	private int key1;
	private int _puntuacion1;
	/// <summary>
	/// The score is stored XORed with a fresh random key on every write, so the field never holds
	/// the plain value. For example, 5 with key 12 is stored as 9, and reading XORs it back to 5.
	/// </summary>
	public int puntuacion1
	{
		get{return _puntuacion1 ^ key1;}
		set{
			key1 = Random.Range(0, int.MaxValue);
			_puntuacion1 = value ^ key1;
		}
	}
	public TextMesh marcador;
	
	
	
	// Use this for initialization
	void Start()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "incrementarPuntos1");
		NotificationCenter.DefaultCenter().AddObserver(this, "AcabaPartida1");
		// Se actualiza la puntuación
		ActualizarMarcador();
	}
	
	// Evento al tocar la pelota
	void incrementarPuntos1(Notification notificacion)
	{
		// Se recibe la cantidad de puntos a otorgar a través del notification
		int puntosOtorgar = (int) notificacion.data;
		// Se suma a los puntos totales
		puntuacion1 += puntosOtorgar;
		// Taps can carry negative points. A total below zero is reset to 0.
		if(puntuacion1 >= 0){
		// Se actualiza el marcador
			ActualizarMarcador();
		}else if(puntuacion1 < 0){
			puntuacion1 = 0;
			ActualizarMarcador();
		}
	}
	private void AcabaPartida1(Notification notificacion){     
		if(puntuacion1 > EstadoJuego.estadojuego.puntuacionMaxima1){
			EstadoJuego.estadojuego.puntuacionMaxima1=puntuacion1;
			EstadoJuego.estadojuego.Guardar();
		}

		
		// Reported at every game end, not only on a new record. The thresholds below add up, so a
		// score of 1000 unlocks the first four achievements.
		Social.ReportScore(puntuacion1, "LEADERBOARD_ID", (bool success) => {});   
		//Logro1
		if(puntuacion1 >= 250){
			Social.ReportProgress ("ACHIEVEMENT_ID_1", 100.0, (bool success) => {
			});
		}
		//logro2
		if(puntuacion1 >= 500){
			Social.ReportProgress ("ACHIEVEMENT_ID_2", 100.0, (bool success) => {
			});
		}
		//logro3
		if(puntuacion1 >= 800){
			Social.ReportProgress ("ACHIEVEMENT_ID_3", 100.0, (bool success) => {
			});
		}
		//logro4
		if(puntuacion1 >= 1000){
			Social.ReportProgress ("ACHIEVEMENT_ID_4", 100.0, (bool success) => {
			});
		}
		//logro5
		if(puntuacion1 >= 1500){
			Social.ReportProgress ("ACHIEVEMENT_ID_5", 100.0, (bool success) => {
			});
		}
		//logro6
		if(puntuacion1 >= 2000){
			Social.ReportProgress ("ACHIEVEMENT_ID_6", 100.0, (bool success) => {
			});
		}
		
	}
	
	
	void ActualizarMarcador()
	{
		marcador.text = puntuacion1.ToString();
		
	}
	// Update is called once per frame
	void Update()
	{
	
	}
}
