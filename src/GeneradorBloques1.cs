/*
 * Spawns random prefabs from obj at its own position on a self-rescheduling timer and raises the
 * level as points arrive. PersonajeEmpiezaAcorrer1 starts spawning, PersonajeMuere1 stops it, and
 * incrementarPuntos1 adds points, with each threshold crossed shortening tiempoMax and updating
 * the level and target texts.
 */
using UnityEngine;

public class GeneradorBloques1 : MonoBehaviour {
	
	public GameObject[] obj;
	private bool fin;
	
	
	public TextMesh Marcador;
	public TextMesh Nivel;
	public TextMesh Target;
	public TextMesh BestScore;
   
public int puntuacion;

public AudioClip SoundLevel;
public float tiempoMin=1.25f;
public float tiempoMax=2.5f;

public int Nivelint;

public int Tar = 200;
public int Ni = 1;

	private int umbralNivel = 200;

public float ItemSoundVolume=1.0f;

	
	void Start () 
	{
		NotificationCenter.DefaultCenter().AddObserver
			(this, "PersonajeEmpiezaAcorrer1");
		
		
		NotificationCenter.DefaultCenter().AddObserver
			(this, "PersonajeMuere1");
		
		NotificationCenter.DefaultCenter().AddObserver
			(this, "incrementarPuntos1");

		BestScore.text =EstadoJuego.estadojuego.puntuacionMaxima1.ToString();
		
	
	}
	
	void PersonajeMuere1 () 
	{			
		fin=true;
	}
	
	void PersonajeEmpiezaAcorrer1 (Notification notificacion) 
	{		
		Generar ();

	}
	
	void incrementarPuntos1(Notification notificacion)
	{
		int puntos = (int)notificacion.data;
		puntuacion = puntuacion + puntos;

		// Only one level is gained per notification: from 190, a 250-point gain reaches 440 but
		// moves the threshold only to 400, and the next notification advances again.
		if (puntuacion >= umbralNivel) {

						// tiempoMax drops 0.2 per level while it is at least 1, so from 2.5 it
						// stops at about 0.9 after eight levels.
						if (tiempoMax >= 1f) {
								tiempoMax = tiempoMax - 0.2f;
						} else {

								if (tiempoMax < 1f) {
								}
						}

						// Level, target and threshold all advance together, so Tar stays equal to
						// umbralNivel.
						umbralNivel = umbralNivel + 200;
						Ni = Ni + 1;
						Nivel.text = Ni.ToString ();
						Tar = Tar + 200;
						Target.text = Tar.ToString ();
						AudioSource.PlayClipAtPoint (SoundLevel, Camera.main.transform.position, ItemSoundVolume);
						Debug.Log ("TiempoMax: " + tiempoMax);
				}

		else {
		}

	}

	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	void Generar(){
		// Each call schedules the next, drawing a fresh delay between tiempoMin and tiempoMax,
		// until fin is set.
		if (!fin) {
						Instantiate (obj [Random.Range (0, obj.Length)], transform.position, Quaternion.identity);
						Invoke ("Generar", Random.Range (tiempoMin, tiempoMax));
				}
	

}
}
