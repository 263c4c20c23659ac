using UnityEngine;

public class Comenzar1 : MonoBehaviour 
{
	public GameObject Intro;
	public float ItemSoundVolume=1.0f;
	public AudioClip ItemSoundClip;

	// Use this for initialization
	void Start () {
	
	}

	void  OnMouseDown()
	{
		Intro.SetActive(false);
		AudioSource.PlayClipAtPoint(ItemSoundClip,Camera.main.transform.position, ItemSoundVolume);
		// GeneradorBloques1 observes this name and starts spawning when it is posted.
		NotificationCenter.DefaultCenter().PostNotification(this, "PersonajeEmpiezaAcorrer1");

		// This wipes every PlayerPrefs key but "x", which holds the Mute toggle state.
		int x = PlayerPrefs.GetInt("x");
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("x", x);


	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
