using UnityEngine;

public class Comenzar3 : MonoBehaviour 
{
	public GameObject Intro;

	// Sonido del salto
	public AudioClip ItemSoundClip;
	public float ItemSoundVolume = 1f;

	void Start () 
	{

	}
	

	void OnMouseDown ()
	{			
		// Desactiva Intro
		Intro.SetActive (false);
		
		// Sonido
		AudioSource.PlayClipAtPoint(ItemSoundClip, Camera.main.transform.position, ItemSoundVolume);

		// Starts the level-3 run. The level-3 spawners begin generating when they receive this
		// name.
		NotificationCenter.DefaultCenter().PostNotification(this, "PersonajeEmpiezaAcorrer3");

	}

	// Update is called once per frame
	void Update () 
	{
	
	}
}
