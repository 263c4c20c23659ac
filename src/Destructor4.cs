/*
 * Ends the round when a collider tagged "Destructor" enters this trigger. It destroys every object
 * tagged Star, Destructor or GloboNegro, posts "AcabaPartida4" through NotificationCenter, shows
 * the game-over camera and Banner, and destroys the five generator objects. Any other object that
 * enters the trigger is simply destroyed.
 */
using UnityEngine;
using UnityEngine.UI;

public class Destructor4 : MonoBehaviour {
	
	public GameObject camaraGameOver5;
	public GameObject Gen1;
	public GameObject Gen2;
	public GameObject Gen3;
	public GameObject Gen4;
	public GameObject GenStar;
	public GameObject Banner;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter2D (Collider2D other){
		
		if(other.tag == "Destructor") {

			GameObject[] stars = GameObject.FindGameObjectsWithTag("Star");
			for(int i = 0; i < stars.Length; i++)
			{
				Destroy(stars[i].gameObject);
			}
			
			GameObject[] destructores = GameObject.FindGameObjectsWithTag("Destructor");
			for(int i = 0; i < destructores.Length; i++)
			{
				Destroy(destructores[i].gameObject);
			}

			GameObject[] globos = GameObject.FindGameObjectsWithTag("GloboNegro");
			for(int w = 0; w < globos.Length; w++)
			{
				Destroy(globos[w].gameObject);
			}


			// emitir un mensaje para informar que la partida ha acabado
			NotificationCenter.DefaultCenter().PostNotification(this, "AcabaPartida4");
			camaraGameOver5.SetActive(true);

			
			// Destruir los generadores
			Destroy(Gen1);
			Destroy(Gen2);
			Destroy(Gen3);
			Destroy(Gen4);
			Destroy(GenStar);
			Banner.SetActive(true);
					
		}
		else {
			// Anything not tagged Destructor is removed on contact, and none of the round-ending
			// steps run for it.
			Destroy(other.gameObject);
			
		}
	}

	
}
