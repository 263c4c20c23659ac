using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;


public class Puntuacion4: MonoBehaviour {

	/// <summary>
	/// Stored XORed with a key that is new on every write; reading XORs it back, e.g. 12 ^ k ^ k =
	/// 12.
	/// </summary>
	public int puntuacion4 {
		get { return _puntuacion4 ^ key4; }

		set { 
				key4 = UnityEngine.Random.Range(0, int.MaxValue); 
				_puntuacion4 = value ^ key4; 
			}
	}

	int key4;
	int _puntuacion4;


	public TextMesh marcador;
	

	
	// Use this for initialization
	void Start () {


			NotificationCenter.DefaultCenter().AddObserver(this, "incrementarPuntos4");
			NotificationCenter.DefaultCenter().AddObserver(this, "AcabaPartida4");//mensaje enviado desde el script Destructor4.cs
			ActualizarMarcador();

	}
	
	void incrementarPuntos4 (Notification notificacion) {
		
			int puntos = (int)notificacion.data;

			puntuacion4 = puntuacion4 + puntos;

			// A negative total is reset to zero, and marcador shows it.
			if (puntuacion4 >= 0) {
					ActualizarMarcador ();
				} else if (puntuacion4 <0){

					puntuacion4 =0;
					ActualizarMarcador ();
			}
		
		
	}

	/// <summary>
	/// Saves only when this round beats the stored best; an equal score is not saved.
	/// </summary>
	void AcabaPartida4 (Notification notificacion){
		
		//Chequear si la puntuación es mayor que la máxima puntuación registrada
		
		if (puntuacion4 > EstadoJuego.estadojuego.puntuacionMaxima4) {
			
			EstadoJuego.estadojuego.puntuacionMaxima4 = puntuacion4;
			EstadoJuego.estadojuego.Guardar();
		}
		
		
	}
	

	
	void ActualizarMarcador () {
		
			marcador.text = puntuacion4.ToString();
		
		
	}


	
	// Update is called once per frame
	void Update () {
	}
	

	
}
