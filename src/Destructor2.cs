/*
 * Ends a round when a collider tagged Destructor enters this trigger: it clears every Star,
 * Destructor and GloboNegro object, posts AcabaPartida2, removes the four spawners, and shows the
 * game-over camera and banner. Any other object that enters is simply destroyed.
 */
using UnityEngine;

public class Destructor2 : MonoBehaviour
{
	
	public GameObject camaraGameOver3;
	public GameObject Gen1;
	public GameObject Gen2;
	public GameObject Gen3;
	public GameObject GenStar;
	public GameObject Banner;
	
	
	// Use this for initialization
	void Start()
	{
	
	}
	
	// Update is called once per frame
	void Update()
	{
	
	}
	
	void OnTriggerEnter2D(Collider2D other)
	{
	
	
		if (other.tag == "Destructor")
		{
			
			// Destroy is deferred until the end of the frame, so each found array stays valid
			// while it is looped over.
			GameObject[] allStars = GameObject.FindGameObjectsWithTag("Star");
			
			for (int i = 0; i < allStars.Length; i++)
			{
				Destroy(allStars[i].gameObject);
			}
			
			GameObject[] GloboTag = GameObject.FindGameObjectsWithTag("Destructor");
			
			for (int i = 0; i < GloboTag.Length; i++)
			{
				Destroy(GloboTag[i].gameObject);
			}
			
			GameObject[] GloboNegro = GameObject.FindGameObjectsWithTag("GloboNegro");
			
			for (int i = 0; i < GloboNegro.Length; i++)
			{
				Destroy(GloboNegro[i].gameObject);
			}
			
			NotificationCenter.DefaultCenter().PostNotification(this, "AcabaPartida2");        
			
			camaraGameOver3.SetActive(true);
			
			Destroy(Gen1);
			Destroy(Gen2);
			Destroy(Gen3);
			Destroy(GenStar);
			
			Banner.SetActive(true);
		}
		else
			Destroy(other.gameObject);
	}
	
}
