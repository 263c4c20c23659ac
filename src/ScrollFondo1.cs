using UnityEngine;

public class ScrollFondo1 : MonoBehaviour 
{	
	public bool iniciarEnMovimiento;
	public float velocidad;
	private bool enMovimiento;
	private float tiempoInicio;

	void Start () 
	{
		if(iniciarEnMovimiento)
		{
			PersonajeEmpiezaAcorrer1();
		}
	}
	
	void PersonajeMuere1()
	{
		// Ya no se mover el fondo cuando el personaje muere
		enMovimiento = false;
	}

	void PersonajeEmpiezaAcorrer1()
	{
		// El fondo se comienza mover cuando se llama esta funcion
		enMovimiento = true;
		// Guarda el tiempo que el fondo comienza a moverse
		tiempoInicio = Time.time;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The offset is elapsed time times speed, wrapped into [0,1) so the repeating texture
		// loops. For example, speed 0.25 after 6 s gives 0.5.
		if(enMovimiento)
		{
			// Mueve el fondo al ritmo de la velocidad
			GetComponent<Renderer>().material.mainTextureOffset = new Vector2((Time.time - tiempoInicio) * velocidad % 1, 0);
		}
	}
}
