/*
 * Same click behaviour as Items, but the label comes from the TextOnSpot1 prefab and the collider
 * is turned off before any points are posted.
 */
using UnityEngine;


public class Itemsghost : MonoBehaviour 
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
		
		// The sideways offset is random between -0.5 and 0.5 units and is applied once at start.
		x=Random.Range(-0.5F, 0.5F);
		transform.Translate(x, 0.0F,0.0F);
	}
	
	void Update ()
	{
	}

	void OnMouseDown() 
	{
		// Turning the collider off first means a repeat click during the 0.6-second delay before
		// destruction cannot score again.
		SpriteRenderer.GetComponent<Collider2D>().enabled = false;

		MostrarPuntos();
		NotificationCenter.DefaultCenter().PostNotification(this, "incrementarPuntos", puntosGanados);
		AudioSource.PlayClipAtPoint(ItemSoundClip, Camera.main.transform.position, ItemSoundVolume);
		
		SpriteRenderer.sprite = dañoSprite2;

		GetComponent<ParticleSystem> ().Play ();
		Destroy (gameObject, 0.6f);
	}
	
	public void MostrarPuntos()
	{
		GameObject go = Instantiate(Resources.Load("Prefabs/TextOnSpot1")) as GameObject;
		
		if(go.GetComponent<TextOnSpotScript>()!=null)
		 {
			TextOnSpotScript tos = go.GetComponent<TextOnSpotScript>();			
			tos.DisplayPoints = PuntosP;	
			tos.DisplayText = TextoP;	
	     }
		
		go.transform.position= gameObject.transform.position;
	}
	
}
