/*
 * Fills a col by fi grid with random fruit prefabs loaded from Resources/PrefabsF, after stamping
 * each prefab's Grid1 id with its index in the loaded array.
 */
using UnityEngine;
using System;

public class GridJuego1 : MonoBehaviour {
	
public int col;
public int fi;
public GameObject[] frutis;
	



	void OnMouseDown(){
		
		
	}
	
	void Start () {
		CargarFrutas();
		GridObject();		
		
	}
	
	// Update is called once per frame
	void Update () {

	}

	void GridObject(){
		for (int x = 0; x < col; x++) {
						for (int y = 0; y < fi; y++) {
								instanciarfrutas (x, y);
								
						}
				}
		
	}
	
	void instanciarfrutas(int x, int y)
	{
		GameObject fruta = frutis [UnityEngine.Random.Range (0, frutis.Length)];
		
		// Cells are one unit apart, offset so that cell (0,0) sits at (-2,-4).
		Instantiate(fruta, new Vector3(x-2, y-4), Quaternion.identity);
	}
	
	public void CargarFrutas()
	{
		frutis = Resources.LoadAll<GameObject>("PrefabsF");
		for(int i=0;i<frutis.Length;i++)
		{
			frutis[i].GetComponent<Grid1>().id=i;
			
		}
	}
	
}
