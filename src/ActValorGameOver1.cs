/*
 * Fills the game-over panel. On enable it copies the current score from puntuacion1 and the stored
 * best score from EstadoJuego.estadojuego into the two text meshes, then shows one medal for that
 * best score. Each frame it tints the current score green while it beats the shown record. Start
 * plays the end sound once at the camera position. When EstadoJuego.estadojuego is null, the
 * record text and the medals are left untouched.
 */
using UnityEngine;

public class ActValorGameOver1 : MonoBehaviour 
{	
	public AudioClip sonidofin;
	public float ItemSoundVolume=0.5f;

	public TextMesh totalPieza;
	public TextMesh record;
	public TextMesh Nivel;
	
	public Puntuacion1 puntuacion1;
	
	public GameObject MedallaBronce;
	public GameObject MedallaPlata;
	public GameObject MedallaOro;
	public GameObject MedallaPlatino;
	public GameObject MedallaDiamante;
	public GameObject MedallaSuper;


	
	void Start () {
		AudioSource.PlayClipAtPoint(sonidofin,Camera.main.transform.position,ItemSoundVolume);
	}
	
	// Update is called once per frame
	void Update () 
	{		
		// Both texts are parsed every frame, so they must hold plain integers; a score equal to
		// the record stays white.
		if (int.Parse(totalPieza.text) > int.Parse(record.text)) {		
			totalPieza.color=Color.green;
		}
		else
			totalPieza.color=Color.white;
	}
	
	void OnEnable()
	{
		totalPieza.text=puntuacion1.puntuacion1.ToString();
		
		if(EstadoJuego.estadojuego!=null)
		{ 
			record.text =EstadoJuego.estadojuego.puntuacionMaxima1.ToString();
			
		}
		else
			return;
		
		//Medallas Juego

		if (EstadoJuego.estadojuego.puntuacionMaxima1>=250) 
		{
			// The tiers are checked in ascending order and each one hides the lower medals, so
			// only the highest reached stays on; e.g. a best of 1200 turns bronze, silver and gold
			// on and off again and ends with platinum. Below 250 no medal is changed.
			MedallaBronce.SetActive(true);
		}
		
		if (EstadoJuego.estadojuego.puntuacionMaxima1>=500) 
		{
			MedallaBronce.SetActive(false);
			MedallaPlata.SetActive(true);
		}
		
		if (EstadoJuego.estadojuego.puntuacionMaxima1>=800) 
		{
			MedallaBronce.SetActive(false);
			MedallaPlata.SetActive(false);
			MedallaOro.SetActive(true);
		}
		
		if (EstadoJuego.estadojuego.puntuacionMaxima1>=1000) 
		{
			MedallaBronce.SetActive(false);
			MedallaPlata.SetActive(false);
			MedallaOro.SetActive(false);
			MedallaPlatino.SetActive(true);
		}
		
					
		if (EstadoJuego.estadojuego.puntuacionMaxima1>=1500) 
		{
			MedallaBronce.SetActive(false);
			MedallaPlata.SetActive(false);
			MedallaOro.SetActive(false);
			MedallaPlatino.SetActive(false);
			MedallaDiamante.SetActive(true);
		}	
			
		if (EstadoJuego.estadojuego.puntuacionMaxima1>=2000) 
		{
			MedallaBronce.SetActive(false);
			MedallaPlata.SetActive(false);
			MedallaOro.SetActive(false);
			MedallaPlatino.SetActive(false);
			MedallaDiamante.SetActive(false);
			MedallaSuper.SetActive(true);
		}	
	}
}
