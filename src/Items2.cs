/*
 * Makes a tappable item that shifts sideways when it spawns. A tap awards points through an
 * incrementarPuntos2 notification, shows a floating label, plays a sound and particles, swaps the
 * sprite and removes the object 0.6 s later.
 */
using UnityEngine;

public class Items2 : MonoBehaviour {
	private float x;
	public int puntosGanados = 5;
	public int PuntosP;
	public string TextoP;
	// Sonido de la moneda
	public AudioClip ItemSoundClip;
	public float ItemSoundVolume = 1f;
	
	public Sprite dañoSprite;
	public Sprite dañoSprite2;
	private SpriteRenderer SpriteRenderer;
	// Use this for initialization
	void Start()
	{
		SpriteRenderer = GetComponent<SpriteRenderer>();
		// A random offset in [-0.5, 0.5]; for example, 0.3 shifts the item 0.3 units along its
		// local x axis.
		x = Random.Range(-0.5f, 0.5f);
		transform.Translate(x, 0, 0);
	}
	
	// Update is called once per frame
	void Update()
	{
	
	}
	
	void OnMouseDown()
	{
		// Evento al tocar los items
		NotificationCenter.DefaultCenter().PostNotification(this, "incrementarPuntos2", puntosGanados);
		
		MostrarPuntos();
		// Sonido
		AudioSource.PlayClipAtPoint(ItemSoundClip, Camera.main.transform.position, ItemSoundVolume);
		
		SpriteRenderer.sprite = dañoSprite2;
		
		// Disabling the collider stops repeat taps during the 0.6 s before the object is
		// destroyed.
		SpriteRenderer.GetComponent<Collider2D>().enabled = false;
		GetComponent<ParticleSystem>().Play();
		Destroy(gameObject,0.6f);
	}
	public void MostrarPuntos(){
		GameObject onspotText = Instantiate(Resources.Load("Prefabs/TextOnSpot")) as GameObject;
		if(onspotText.GetComponent<TextOnSpotScript>()!=null){
			TextOnSpotScript textSc = onspotText.GetComponent<TextOnSpotScript>();
			// The label shows PuntosP and TextoP, which are separate from puntosGanados, the
			// amount actually posted.
			textSc.DisplayPoints = PuntosP;
			textSc.DisplayText = TextoP;
		}
		onspotText.transform.position = gameObject.transform.position;
	}
}
