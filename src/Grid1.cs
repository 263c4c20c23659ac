using UnityEngine;

/// <summary>
/// A piece of the grid mode. GridJuego1 numbers each PrefabsF prefab through id.
/// </summary>
public class Grid1 : MonoBehaviour {

	public int id;
}
