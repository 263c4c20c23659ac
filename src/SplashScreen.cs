/*
 * Waits three seconds after start, then loads the scene at index 1.
 */
using UnityEngine;
using System.Collections;

public class SplashScreen : MonoBehaviour {


		IEnumerator Start(){

				
				yield return new WaitForSeconds(3);
				Application.LoadLevel(1);

		}

}
