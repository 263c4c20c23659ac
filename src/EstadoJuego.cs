using UnityEngine;
using System.IO;

/// <summary>
/// Holds the records of every mode. The records are loaded when it wakes, and Guardar writes them
/// to a file under Application.persistentDataPath, so they survive a restart.
/// </summary>
public class EstadoJuego : MonoBehaviour {

	public static EstadoJuego estadojuego;

	public int puntuacionMaxima;
	public int puntuacionMaxima1;
	public int puntuacionMaxima2;
	public int puntuacionMaxima3;
	public int puntuacionMaxima4;

	private string rutaArchivo;

	void Awake () {
		rutaArchivo = Application.persistentDataPath + "/datos.dat";
		estadojuego = this;
		Cargar();
	}

	public void Guardar () {
		using (BinaryWriter datos = new BinaryWriter(File.Create(rutaArchivo))) {
			datos.Write(puntuacionMaxima);
			datos.Write(puntuacionMaxima1);
			datos.Write(puntuacionMaxima2);
			datos.Write(puntuacionMaxima3);
			datos.Write(puntuacionMaxima4);
		}
	}

	void Cargar () {
		if (File.Exists(rutaArchivo)) {
			using (BinaryReader datos = new BinaryReader(File.OpenRead(rutaArchivo))) {
				puntuacionMaxima = datos.ReadInt32();
				puntuacionMaxima1 = datos.ReadInt32();
				puntuacionMaxima2 = datos.ReadInt32();
				puntuacionMaxima3 = datos.ReadInt32();
				puntuacionMaxima4 = datos.ReadInt32();
			}
		}
	}
}
