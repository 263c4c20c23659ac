using UnityEngine;

/// <summary>
/// The floating label of the TextOnSpot prefabs. It shows DisplayText and DisplayPoints in its
/// TextMesh, rises one unit a second, and removes itself after a second.
/// </summary>
public class TextOnSpotScript : MonoBehaviour {

	public int DisplayPoints;
	public string DisplayText;

	// The spawner sets the points and the text after Instantiate, before Start.
	void Start () {
		GetComponent<TextMesh>().text = DisplayText + " " + DisplayPoints;
		Destroy(gameObject, 1f);
	}

	void Update () {
		transform.Translate(0f, Time.deltaTime, 0f);
	}
}
