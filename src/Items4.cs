using UnityEngine;

/// <summary>
/// Tappable item: a tap adds puntosGanados to the score, shows a floating label, plays sound and
/// particles, then removes the item.
/// </summary>
public class Items4 : MonoBehaviour {

	//Variables

	public int PuntosP;
	public string TextoP;
	public AudioClip ItemSoundClip;
	public Sprite dañoSprite;
	public Sprite dañoSprite2;
	
	SpriteRenderer SpriteRenderer;

	public int puntosGanados = 5;
	
	public float ItemSoundVolume = 1f;


	// Use this for initialization
	void Start () {
		
		SpriteRenderer = GetComponent<SpriteRenderer>();
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown () {

		// This object should be available when the item gets destroyed.
		NotificationCenter.DefaultCenter().PostNotification(this, "incrementarPuntos4", puntosGanados);
		
		MostrarPuntos ();
		
		AudioSource.PlayClipAtPoint(ItemSoundClip, Camera.main.transform.position, ItemSoundVolume);
		
		SpriteRenderer.sprite = dañoSprite2;
		// Without a collider, taps during the 0.6 s before destruction no longer reach
		// OnMouseDown, so one item scores once.
		SpriteRenderer.GetComponent<Collider2D>().enabled = false;
		
		GetComponent<ParticleSystem>().Play();
		
		//Destroy item only after 600miliseconds to enjoy Sound and Particle Effect
		Destroy(gameObject, 0.6f);
		

		
	}

	//Mostrar puntuación donde ha caído la moneda en el momento de extraerse e instancia el prefab "textonspot" desde la carpeta Resources
	
	public void MostrarPuntos () {
		
		// The label shows PuntosP and TextoP, which are set apart from the points actually added
		// (puntosGanados).
		GameObject onspotText = Instantiate(Resources.Load("Prefabs/TextOnSpot")) as GameObject;
		
		if(onspotText.GetComponent<TextOnSpotScript>() != null) {
			TextOnSpotScript textSc = onspotText.GetComponent<TextOnSpotScript>();
			textSc.DisplayPoints = PuntosP;
			textSc.DisplayText = TextoP;
		}
		
		// Placed at the item so the label appears where it was tapped.
		onspotText.transform.position = gameObject.transform.position;
		
		
	}


}
