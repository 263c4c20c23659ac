/*
 * Shows the final score beside the stored best, plays the end sound once, and tints the score
 * green while it beats the best.
 */
using UnityEngine;

public class ActValorGameOver2 : MonoBehaviour
{	
	public Puntuacion2 puntuacion2;
	
	public TextMesh totalPieza;
	public TextMesh record;
	
	public AudioClip sonidofin;
	public float ItemSoundVolume = 0.5f;
	
	// Use this for initialization
	void Start()
	{
		AudioSource.PlayClipAtPoint(sonidofin, Camera.main.transform.position, ItemSoundVolume);
	}
	
	// Update is called once per frame
	void Update()
	{
		// The check compares the displayed texts each frame, so a score of 120 against a best of
		// 100 turns green, while a tie stays white.
		if(int.Parse(totalPieza.text) > int.Parse(record.text))
		{
			totalPieza.color = Color.green;
		}
		else
		{
			totalPieza.color = Color.white;
		}
	}
	
	void OnEnable(){
		totalPieza.text = puntuacion2.puntuacion2.ToString();
		if(EstadoJuego.estadojuego!=null){
			record.text = EstadoJuego.estadojuego.puntuacionMaxima2.ToString();
		}
	}
}
