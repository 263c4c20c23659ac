using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;


/// <summary>
/// Like Puntuacion4, but at round end it also reports to the leaderboard and unlocks achievements.
/// </summary>
public class Puntuacion: MonoBehaviour {

	/// <summary>
	/// Every write picks a new key in 0 to int.MaxValue - 1, so the stored bits differ even when
	/// the score repeats.
	/// </summary>
	public int puntuacion {
		get { return _puntuacion ^ key; }

		set { 
				key = UnityEngine.Random.Range(0, int.MaxValue); 
				_puntuacion = value ^ key; 
			}
	}

	int key;
	int _puntuacion;


	public TextMesh marcador;
	

	
	// Use this for initialization
	void Start () {


			NotificationCenter.DefaultCenter().AddObserver(this, "incrementarPuntos");
			NotificationCenter.DefaultCenter().AddObserver(this, "AcabaPartida");
			ActualizarMarcador();

	}
	
	void incrementarPuntos (Notification notificacion) {
		
			// data must be a boxed int: a null payload throws NullReferenceException, any other
			// type InvalidCastException.
			int puntos = (int)notificacion.data;

			puntuacion = puntuacion + puntos;

			// A negative total becomes zero, and marcador shows it.
			if (puntuacion >= 0) {
					ActualizarMarcador ();
				} else if (puntuacion <0){

					puntuacion =0;
					ActualizarMarcador ();
			}
		
		
	}

	/// <summary>
	/// Saves a new best only if beaten, but reports this round's score to the leaderboard on every
	/// round end.
	/// </summary>
	void AcabaPartida (Notification notificacion){
		
		//Chequear si la puntuación es mayor que la máxima puntuación registrada
		
		if (puntuacion > EstadoJuego.estadojuego.puntuacionMaxima) {
			
			EstadoJuego.estadojuego.puntuacionMaxima = puntuacion;
			EstadoJuego.estadojuego.Guardar();
		}



                // Report score in Leaderboards
                Social.ReportScore(puntuacion,"LEADERBOARD_ID", (bool success) => {
                    // handle success or failure
                });

                // Independent ifs, not else-if: a 120-point round unlocks 25, 50, 75 and 100 at
                // once, each at 100.0 meaning fully complete.
                if (puntuacion >= 25){
                
                // Report %
                Social.ReportProgress("ACHIEVEMENT_ID_25", 100.0, (bool success) => {
                        // handle success or failure
                }); 
                
                }


                if (puntuacion >= 50){
                
                        // Report %
                        Social.ReportProgress("ACHIEVEMENT_ID_50", 100.0, (bool success) => {
                        // handle success or failure
                }); 
                
                }


                if (puntuacion >= 75){
                
                        // Report %
                        Social.ReportProgress("ACHIEVEMENT_ID_75", 100.0, (bool success) => {
                        // handle success or failure
                }); 
                
                }


                if (puntuacion >= 100){
                
                        // Report %
                        Social.ReportProgress("ACHIEVEMENT_ID_100", 100.0, (bool success) => {
                        // handle success or failure
                }); 
                
                }


                if (puntuacion >= 150){
                
                        // Report %
                        Social.ReportProgress("ACHIEVEMENT_ID_150", 100.0, (bool success) => {
                        // handle success or failure
                }); 
                
                }


                if (puntuacion >= 200){
                
                        // Report %
                        Social.ReportProgress("ACHIEVEMENT_ID_200", 100.0, (bool success) => {
                        // handle success or failure
                }); 
                
                }




	}
	

	
	void ActualizarMarcador () {
		
			marcador.text = puntuacion.ToString();
		
		
	}


	
	// Update is called once per frame
	void Update () {
	}
	

	
}
