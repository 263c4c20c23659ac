using UnityEngine;

/// <summary>
/// The floating label of the TextOnSpot prefabs. It shows DisplayText and DisplayPoints in its
/// TextMesh, rises, and removes itself after duracion seconds.
/// </summary>
public class TextOnSpotScript : MonoBehaviour {

	public int DisplayPoints;
	public string DisplayText;
	public float velocidad = 1f;
	public float duracion = 1f;

	// The spawner sets the points and the text after Instantiate, before Start.
	void Start () {
		GetComponent<TextMesh>().text = DisplayText + " " + DisplayPoints;
		Destroy(gameObject, duracion);
	}

	void Update () {
		transform.Translate(0f, velocidad * Time.deltaTime, 0f);
	}
}
