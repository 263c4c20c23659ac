using UnityEngine;

public class MenuHelp : MonoBehaviour {
	public GameObject help;

	public string nombreEscenaCargar = string.Empty;	
	
	// Use this for initialization
	void Start () 
	{
		
	}
	// Update is called once per frame
	void Update () 
	{
	}
	
	/// <summary>
	/// The string picks the action: "menu" hides the help panel, "help" shows it, and any other
	/// value does nothing.
	/// </summary>
	void OnMouseDown()
	{
		if (nombreEscenaCargar == "menu") 
		{	
			help.SetActive(false);
		}
		
		if (nombreEscenaCargar == "help") 
		{
			help.SetActive(true);
		}
	}	
}
