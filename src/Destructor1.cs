/*
 * Acts as the trigger that ends a round. An item with one of the twelve fruit or bomb tags clears
 * every object carrying those tags, posts AcabaPartida1, switches on the game-over camera and
 * banner, destroys the seven generators and deletes the per-item count keys from PlayerPrefs.
 * Another Destructor-tagged object ends the round the same way, but it clears Star, Destructor and
 * GloboNegro objects instead and leaves PlayerPrefs alone. Anything else that touches the trigger
 * is simply destroyed.
 */
using UnityEngine;

public class Destructor1 : MonoBehaviour {

public GameObject camaraGameOver2;

	/// <summary>
	/// Spawners destroyed by both round-ending branches, so no new items appear after the round
	/// ends.
	/// </summary>
	public GameObject Gen1;
	public GameObject Gen2;
	public GameObject Gen3;
	public GameObject Gen4;
	public GameObject Gen5;
	public GameObject Gen6;
	public GameObject Gen7;
	
	public GameObject Banner;
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter2D (Collider2D other)
	{
		// Eleven fruit tags plus Bomb; matching any one ends the round, so the first such item to
		// reach this trigger decides it.
		if(other.tag=="Man" || other.tag== "Per" || other.tag == "Pla" || other.tag == "Nar" || other.tag == "Lim" || other.tag == "Mel" || other.tag == "Fre" || other.tag == "Coc" || other.tag == "Mor" || other.tag == "Pin" || other.tag == "Cer" || other.tag== "Bomb")
		{
			// Each loop below removes every live object of one tag, including the one that touched
			// the trigger.
			GameObject[] gameObjects = GameObject.FindGameObjectsWithTag("Man");
			for(var i = 0; i < gameObjects.Length; i ++){
		    Destroy(gameObjects[i].gameObject);
		    }
			
			GameObject[] gameObjects2 = GameObject.FindGameObjectsWithTag("Per");
			for(var i = 0; i < gameObjects2.Length; i ++){
		    Destroy(gameObjects2[i].gameObject);
		    }
			
			GameObject[] gameObjects3 = GameObject.FindGameObjectsWithTag("Lim");
			for(var i = 0; i < gameObjects3.Length; i ++){
		    Destroy(gameObjects3[i].gameObject);
		    }
			
			GameObject[] gameObjects4 = GameObject.FindGameObjectsWithTag("Mel");
			for(var i = 0; i < gameObjects4.Length; i ++){
		    Destroy(gameObjects4[i].gameObject);
		    }
			
			GameObject[] gameObjects5 = GameObject.FindGameObjectsWithTag("Pla");
			for(var i = 0; i < gameObjects5.Length; i ++){
		    Destroy(gameObjects5[i].gameObject);
		    }			
			
			GameObject[] gameObjects6 = GameObject.FindGameObjectsWithTag("Nar");
			for(var i = 0; i < gameObjects6.Length; i ++){
		    Destroy(gameObjects6[i].gameObject);
		    }
			
			GameObject[] gameObjects7 = GameObject.FindGameObjectsWithTag("Coc");
			for(var i = 0; i < gameObjects7.Length; i ++){
		    Destroy(gameObjects7[i].gameObject);
		    }			
			
			GameObject[] gameObjects8 = GameObject.FindGameObjectsWithTag("Fre");
			for(var i = 0; i < gameObjects8.Length; i ++){
		    Destroy(gameObjects8[i].gameObject);
		    }
			
			GameObject[] gameObjects9 = GameObject.FindGameObjectsWithTag("Cer");
			for(var i = 0; i < gameObjects9.Length; i ++){
		    Destroy(gameObjects9[i].gameObject);
		    }	

			GameObject[] gameObjects10 = GameObject.FindGameObjectsWithTag("Mor");
			for(var i = 0; i < gameObjects10.Length; i ++){
		    Destroy(gameObjects10[i].gameObject);
		    }				
			
			GameObject[] gameObjects11 = GameObject.FindGameObjectsWithTag("Pin");
			for(var i = 0; i < gameObjects11.Length; i ++){
		    Destroy(gameObjects11[i].gameObject);
		    }

			GameObject[] gameObjects12 = GameObject.FindGameObjectsWithTag("Bomb");
			for(var i = 0; i < gameObjects12.Length; i ++){
		    Destroy(gameObjects12[i].gameObject);
		    }
			
			
			NotificationCenter.DefaultCenter().PostNotification(this, "AcabaPartida1");
			
			camaraGameOver2.SetActive(true);
			
			Destroy (Gen1);
			Destroy (Gen2);
			Destroy (Gen3);
			Destroy (Gen4);
			Destroy (Gen5);
			Destroy (Gen6);
			Destroy (Gen7);
			Banner.SetActive(true);
			
			// Key names are count plus the tag, except the bomb counter, which is countBom.
			PlayerPrefs.DeleteKey("countMan");
			PlayerPrefs.DeleteKey("countPer");
			PlayerPrefs.DeleteKey("countPla");
			PlayerPrefs.DeleteKey("countMel");
			PlayerPrefs.DeleteKey("countCoc");
			PlayerPrefs.DeleteKey("countNar");
			PlayerPrefs.DeleteKey("countLim");
			PlayerPrefs.DeleteKey("countFre");
			PlayerPrefs.DeleteKey("countCer");
			PlayerPrefs.DeleteKey("countPin");
			PlayerPrefs.DeleteKey("countMor");
			PlayerPrefs.DeleteKey("countBom");
			
		}
		
		
		// This if is not chained to the one above, so for a fruit or bomb tag the else below also
		// runs and queues the colliding object for destruction, which the tag loops have already
		// done.
		if(other.tag == "Destructor")
		{
			GameObject[] gameObjects = GameObject.FindGameObjectsWithTag("Star");
			for(var i = 0; i < gameObjects.Length; i ++){
		    Destroy(gameObjects[i].gameObject);
		    }

			// Every Destructor-tagged object is cleared, the one that entered included.
			GameObject[] gameObjects2 = GameObject.FindGameObjectsWithTag("Destructor");
			for(var i = 0; i < gameObjects2.Length; i ++){
		    Destroy(gameObjects2[i].gameObject);
		    }

			GameObject[] gameObjects3 = GameObject.FindGameObjectsWithTag("GloboNegro");
			for(var i = 0; i < gameObjects3.Length; i ++){
		    Destroy(gameObjects3[i].gameObject);
			}

			
			NotificationCenter.DefaultCenter().PostNotification(this, "AcabaPartida1");
			
			camaraGameOver2.SetActive(true);
			
			
			Destroy (Gen1);
			Destroy (Gen2);
			Destroy (Gen3);
			Destroy (Gen4);
			Destroy (Gen5);
			Destroy (Gen6);
			Destroy (Gen7);
			Banner.SetActive(true);
			
			
		}
        else
			Destroy (other.gameObject);
		
	}
}
