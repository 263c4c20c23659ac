/*
 * Handles a clickable item. It starts nudged up to half a unit sideways. On a click it posts
 * puntosGanados, pops a TextOnSpot label showing PuntosP and TextoP, plays its sound and
 * particles, shows dañoSprite2 and is destroyed 0.6 seconds later.
 */
using UnityEngine;


public class Items : MonoBehaviour 
{
	public int puntosGanados=5;
	private float x;
	public int PuntosP;
	public string TextoP;
	public AudioClip ItemSoundClip;
	public float ItemSoundVolume=1.0f;
	
	public Sprite dañoSprite;
	public Sprite dañoSprite2;
	private SpriteRenderer SpriteRenderer;
	
	void Start () 
	{
		SpriteRenderer = GetComponent<SpriteRenderer> ();
		
		x=Random.Range(-0.5F, 0.5F);
		transform.Translate(x, 0.0F,0.0F);
	}
	
	void Update ()
	{
	}

	void OnMouseDown() 
	{
		NotificationCenter.DefaultCenter().PostNotification(this, "incrementarPuntos", puntosGanados);
		MostrarPuntos();
		AudioSource.PlayClipAtPoint(ItemSoundClip, Camera.main.transform.position, ItemSoundVolume);
	    SpriteRenderer.sprite = dañoSprite2;
		// Disabling the collider stops a second click from scoring again during the 0.6-second
		// delay.
		SpriteRenderer.GetComponent<Collider2D>().enabled = false;

		GetComponent<ParticleSystem> ().Play ();
		Destroy (gameObject, 0.6f);
	}
	
	public void MostrarPuntos()
	{
		GameObject go = Instantiate(Resources.Load("Prefabs/TextOnSpot")) as GameObject;
		
		if(go.GetComponent<TextOnSpotScript>()!=null)
		{
			TextOnSpotScript tos = go.GetComponent<TextOnSpotScript>();			
			tos.DisplayPoints = PuntosP;	
			tos.DisplayText = TextoP;	
		}
		
		go.transform.position= gameObject.transform.position;
	}
	
}
