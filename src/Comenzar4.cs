using UnityEngine;

public class Comenzar4 : MonoBehaviour 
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

		// Starts the level-4 run. Objects listening for this name begin the level.
		NotificationCenter.DefaultCenter().PostNotification(this, "PersonajeEmpiezaAcorrer4");

	}

	// Update is called once per frame
	void Update () 
	{
	
	}
}
