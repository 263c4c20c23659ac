using UnityEngine;

public class GeneradorBloques2 : MonoBehaviour
{
	public GameObject[] obj;
	private bool fin = false;
	public float tiempoMin = 1.25f;
	public float tiempoMax = 2.5f;
	
	
	// Use this for initialization
	void Start()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "PersonajeEmpiezaAcorrer2"); 
		NotificationCenter.DefaultCenter().AddObserver(this, "PersonajeMuere2");
	}
	
	void PersonajeMuere2()
	{
		fin = true;
	}
	
	private void PersonajeEmpiezaAcorrer2(Notification notificacion)
	{
		Generar();  
	}
	// Update is called once per frame
	void Update()
	{
	
	}

	/// <summary>
	/// Each call spawns a random entry of obj and reschedules itself between tiempoMin and
	/// tiempoMax, until fin is set. obj must not be empty.
	/// </summary>
	void Generar()
	{
		// Si queda en Gameplay -> Generar
		if (!fin)
		{
			// Instancia los objetos
			Instantiate(obj[Random.Range(0, obj.Length)], transform.position, Quaternion.identity);

			Invoke("Generar", Random.Range(tiempoMin, tiempoMax));

		}
	}
	
}
