using UnityEngine;

/// <summary>
/// Same tap behaviour as Items4, but it uses the TextOnSpot1 label and starts with a random
/// sideways offset.
/// </summary>
public class Itemsghost4 : MonoBehaviour {

	//Variables
	
	public int PuntosP;
	public string TextoP;
	public AudioClip ItemSoundClip;
	public Sprite dañoSprite;
	public Sprite dañoSprite2;
	float x = 0f;

	
	SpriteRenderer SpriteRenderer;
	
	
	
	public int puntosGanados = 5;

	
	public float ItemSoundVolume = 1f;
	
	
	// Use this for initialization
	void Start () {
		
		
		SpriteRenderer = GetComponent<SpriteRenderer>();
		
		// Shifts along its own x axis by up to half a unit, e.g. x = 0.3 moves it 0.3 units from
		// the spawn point.
		x = Random.Range (-0.5f, 0.5f);
		transform.Translate(x,0f,0f);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	

	
	void OnMouseDown () {
		
		// This object should be available when the item gets destroyed.
		SpriteRenderer.GetComponent<Collider2D>().enabled = false;
		MostrarPuntos ();

		NotificationCenter.DefaultCenter().PostNotification(this, "incrementarPuntos4", puntosGanados);
		AudioSource.PlayClipAtPoint(ItemSoundClip, Camera.main.transform.position, ItemSoundVolume);
		
		SpriteRenderer.sprite = dañoSprite2;
		
		GetComponent<ParticleSystem>().Play();
		
		//Destroy item only after 600miliseconds to enjoy Sound and Particle Effect
		Destroy(gameObject, 0.6f);
		
		
		
	}
	

	
	public void MostrarPuntos () {
		
		GameObject onspotText = Instantiate(Resources.Load("Prefabs/TextOnSpot1")) as GameObject;
		
		if(onspotText.GetComponent<TextOnSpotScript>() != null) {
			TextOnSpotScript textSc = onspotText.GetComponent<TextOnSpotScript>();
			textSc.DisplayPoints = PuntosP;
			textSc.DisplayText = TextoP;
		}
		
		onspotText.transform.position = gameObject.transform.position;
		
		
	}
	
	
}
