/*
 * Drives the slicing cursor: every frame it moves this object to the finger or mouse and then
 * refreshes the life icons. Contact with Man-tagged fruit adds points through incrementarPuntos
 * notifications and builds a streak that pays extra at 5, 10 and 15 hits. A bomb costs a life,
 * posts puntosPerdidos and resets the streak. At 0 lives the game-over notifications go out and
 * Vidas clears the spawners and the remaining Des and Bomb objects.
 */
using UnityEngine;
using System.Collections;


public class FingerNinja : MonoBehaviour
{
	private Vector3 position;
	private TrailRenderer trail;
	public int puntosGanados;
	public int puntosPerdidos;
	
	public int puntosBonus;
	public int puntosPerfect;
	public int puntosCritical;
	public GameObject vida;
	public GameObject vida1;
	public GameObject vida2;
	
	public GameObject Gen1;
	public GameObject Gen2;
	public GameObject Gen3;
	public GameObject PartManz;


	/// <summary>
	/// Starts at 3, one per life icon; Vidas hides vida at 2, vida1 at 1 and vida2 at 0.
	/// </summary>
	public int contVidas=3;
	private int contFrutas;
	private int[] AllMan;
	private GameObject[] AllgameObjects=null;
	private GameObject[] AllgameBombs;
	public int contBonus;



	// Use this for initialization
	void Start ()
	{	
		trail = GetComponent<TrailRenderer>();
		trail.sortingLayerName = "foreground";
		
	}

	// Update is called once per frame
	void Update ()
	{	
		Plataforma();		
		Vidas();
	}
	

	public void Plataforma()
	{
		if(Application.platform == RuntimePlatform.Android){

			// On Android the collider is live only while exactly one finger is down, so lifting
			// the finger or touching with two stops slicing; the touch is projected 1 unit in
			// front of the camera.
			if (Input.touchCount == 1) {
				
				
						//Update position for dragging
						//Move screen finger clicked to world position
						position = Camera.main.ScreenToWorldPoint   (new Vector3(Input.GetTouch(0).position.x, 
						                                                         Input.GetTouch(0).position.y,1f));	
						
						//Set Character position to finger location
						transform.position = new Vector2(position.x, position.y);
						GetComponent<Collider2D>().enabled = true;
				
				
			}
			else
			{
						GetComponent<Collider2D>().enabled = false;
			}
			
			
		}
		
		else
		
		{
			// On other platforms the object follows the mouse and the collider state is not
			// changed here.
			position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0.0f));
			transform.position = new Vector2(position.x, position.y);
		}	
		
	}


	void OnTriggerEnter2D(Collider2D col)
	{
				
		
		if (col.tag =="Man" )
	{			
				
			contBonus++;

			
			
			// The streak pays on top of puntosGanados: the 5th fruit posts puntosBonus as well,
			// the 10th puntosPerfect, and the 15th puntosCritical, which also restarts the count
			// at 0.
			if(contBonus==5){
				{ 										
					NotificationCenter.DefaultCenter().PostNotification(this, "incrementarPuntos",puntosBonus);						
				}	
				
			}
			
			else if (contBonus ==10)
			{												
				NotificationCenter.DefaultCenter().PostNotification(this, "incrementarPuntos", puntosPerfect);					
			}
			
			else if	(contBonus==15)
			{
				contBonus =0;				
				NotificationCenter.DefaultCenter().PostNotification(this, "incrementarPuntos",puntosCritical);			
			}
			
			// contFrutas counts fruit hits. On every third hit, the third fruit's Items1 also calls
			// instanciarDestruirAll.
			contFrutas++;
			Debug.Log(contFrutas);
			col.GetComponent<Items1>().instanciarDestruir();
			

			
			if(contFrutas==3)
			{
				col.GetComponent<Items1>().instanciarDestruirAll();
			
			    contFrutas=0;
				
			}
			
						
						
			
			
			
			NotificationCenter.DefaultCenter().PostNotification(this, "incrementarPuntos", puntosGanados);
			
		
		}

				
		if(col.tag =="Bomb")
		{
			// At exactly 0 lives, Tocado and AcabaPartida are posted: Puntuacion then saves the
			// record and reports the score. More bombs push the count below 0 without posting again.
			contVidas--;	
			// A bomb breaks the streak, so the next bonus needs five fresh fruit hits.
			contBonus=0;
						
			NotificationCenter.DefaultCenter().PostNotification(this, "incrementarPuntos", puntosPerdidos);
			
			if (contVidas==0)
			{		
				NotificationCenter.DefaultCenter().PostNotification(this, "Tocado");
				NotificationCenter.DefaultCenter().PostNotification(this, "AcabaPartida");
				
				
				
			}
		}

	}

	IEnumerator time() {
		
		yield return new WaitForSeconds (2F); 
		
		
	}
	
	void Vidas()
	{
		if (contVidas==2)
			
		{
			vida.SetActive(false);			
		}
		if (contVidas==1)
		{
			vida1.SetActive(false);			
		}
		// Runs every frame while contVidas is exactly 0, repeating the searches and destroys until
		// the count changes.
		if (contVidas==0)  
		{
			
			vida2.SetActive(false);
			
			Destroy (Gen1);
			Destroy (Gen2);
			Destroy (Gen3);
			
			AllgameObjects = GameObject.FindGameObjectsWithTag("Des");
			AllgameBombs = GameObject.FindGameObjectsWithTag("Bomb");
			for(int i = 0 ; i < AllgameObjects.Length; i ++)
			{
				Destroy(AllgameObjects[i]);
			}
			for(int i = 0 ; i < AllgameBombs.Length; i ++)
			{
				Destroy(AllgameBombs[i]);
			}
						
			
		}
	}
	
	
	void Audio(AudioClip clip)
	{		
		GetComponent<AudioSource>().clip=clip;
		
		AudioSource.PlayClipAtPoint(clip,transform.position, 0.2f);
		
	}
}
