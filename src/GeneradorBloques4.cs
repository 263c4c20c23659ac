using UnityEngine;

/// <summary>
/// Spawns a random prefab from obj at its own position, again and again at random intervals, until
/// PersonajeMuere4 arrives.
/// </summary>
public class GeneradorBloques4 : MonoBehaviour {

	//Variables
	
	// tiempo mínimo entre la aparición de dos objetos
	public float tiempoMin = 1.25f;
	
	// tiempo máximo entre la aparición de dos objetos
	public float tiempoMax = 2.5f;
	
	// array para guardar los prefabs
	public GameObject[] obj;
	
	// True cuando el player muere y no se generan más objetos
	bool fin;

		
		void Start () {



		NotificationCenter.DefaultCenter().AddObserver(this, "PersonajeEmpiezaAcorrer4"); // mensaje enviado desde PersonajeJuego4.cs
		NotificationCenter.DefaultCenter().AddObserver(this, "PersonajeMuere4");// mensaje enviado desde PersonajeJuego4.cs

	}

		void PersonajeMuere4()
		{
				// Ends the chain: the next scheduled Generar sees fin and schedules nothing more.
				fin = true;
		}

		/// <summary>
		/// Each notification starts its own Generar chain.
		/// </summary>
		void PersonajeEmpiezaAcorrer4 (Notification notificacion)
		{
		
				Generar();
		}
		
		void Update () {
				
		}





		void Generar() {
		
				
				//Si el juego no ha acabado, instanciar un objeto aleatorio del array obj y volver a llamar tras un tiempo aleatorio
				if (fin == false)
						{
								// obj must not be empty; the int Random.Range never returns
								// obj.Length.
								Instantiate(obj[Random.Range(0,obj.Length)],transform.position, Quaternion.identity);
					
								// With 1.25 and 2.5, the next spawn comes 1.25 to 2.5 seconds
								// later.
								Invoke("Generar", Random.Range(tiempoMin, tiempoMax) );
						}
				
		}


}
