using UnityEngine;

public class Fruit : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// Destroys this fruit's whole GameObject, not just this component.
	/// </summary>
	public void instanciarDestruir(){
		Destroy(gameObject);
	}
	
}
