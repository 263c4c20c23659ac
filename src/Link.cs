using UnityEngine;

public class Link : MonoBehaviour 
{
	public string Enlace;
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	void  OnMouseDown()
	{
		// Opens the address set in Enlace in the inspector whenever this object's collider is
		// clicked.
		Application.OpenURL(Enlace);
	}
}
