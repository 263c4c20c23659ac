/*
 * Toggles global audio pause on click, colouring the mute object red when paused and blue when
 * playing, and stores the state in PlayerPrefs key x so that Start can restore it.
 */
using UnityEngine;

public class Mute : MonoBehaviour 
{	
	public GameObject mute;
	private int cont;
	
	void Start () 
	{
		mute.GetComponent<Renderer>().material.color=Color.blue; 
		
		// GetInt returns 0 for a missing key. Only a stored 1 restores the muted state: red, audio paused.
		cont = PlayerPrefs.GetInt("x");

		if(cont==1)
		{
			mute.GetComponent<Renderer>().material.color=Color.red;	
			AudioListener.pause=true;
		}
		else if(cont==2)
		{
			mute.GetComponent<Renderer>().material.color=Color.blue;	
		}
		
		
	}
	
	void Update () 
	{
	}
	
	void  OnMouseDown()
	{
		// Clicks cycle cont from 0 to 1 and back to 0: reaching 1 pauses and saves 1, and reaching
		// 2 unpauses and saves 0.
		cont++;
		
		if(cont==1)
		{
			mute.GetComponent<Renderer>().material.color=Color.red;
			AudioListener.pause=true;
			
			PlayerPrefs.SetInt("x",cont);
		}
		
		else if(cont==2)
		{
			mute.GetComponent<Renderer>().material.color=Color.blue;
			AudioListener.pause=false;
			
			cont=0;
			PlayerPrefs.SetInt("x",cont);
			
		}
	}
	
}
