/*
 * Shows floating feedback text at this object's position: MostrarBonus picks a random praise word
 * and MostrarBomb a random penalty word, each spawning a prefab from Resources and handing PuntosP
 * and the word to its TextOnSpotScript.
 */
using UnityEngine;

public class Bonus1 : MonoBehaviour 
{
	public int PuntosP;
	public string TextoP;
	public ParticleSystem StarExpl;
	
	// Use this for initialization
	void Start () {
	
	
	}
	
	// Update is called once per frame
	void Update () {
	
		
		
		
	}
	
	public void MostrarBonus()
	{		
		string [] lines = new string  [] {"Fantastic!","Great!", "Amazing!","Good!","Perfect!","Divine!","Funny!","Delicious!","Wow!"};	   
		string text = lines [Random.Range (0, lines.Length)];
		
	{		
		GameObject go = Instantiate(Resources.Load("Prefabs/TextOnSpot2")) as GameObject;
		
		if(go.GetComponent<TextOnSpotScript>()!=null)
		{ 
			TextOnSpotScript tos = go.GetComponent<TextOnSpotScript>();			
			tos.DisplayPoints = PuntosP;	
			tos.DisplayText  = text;
			
			// The star burst plays only when the spawned prefab has a TextOnSpotScript, and
			// looping is switched off so it runs a single time.
			StarExpl.Play();
			StarExpl.loop=false;
			
	    }

		// The prefab is positioned even without a TextOnSpotScript, so it still appears on this
		// object.
		go.transform.position= gameObject.transform.position;		
	}
		
		
		
   }
		
		
		
	
	public void MostrarBomb()
	{
		string [] lines = new string  [] {"BOOM!","Bad!", "Nooo!","Disaster!","Not Funny!","Loser!"};
		string text = lines [Random.Range (0, lines.Length)];
		
		
		GameObject go = Instantiate(Resources.Load("Prefabs/TextOnSpot3")) as GameObject;
		
		if(go.GetComponent<TextOnSpotScript>()!=null)
		{
			TextOnSpotScript tos = go.GetComponent<TextOnSpotScript>();			
			tos.DisplayPoints = PuntosP;	
			tos.DisplayText  = text;
	   }
		
		go.transform.position= gameObject.transform.position;

}
}
