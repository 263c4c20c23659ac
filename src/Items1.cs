/*
 * Handles taps on collectible board pieces and on bomb pieces, keeping a tap count per item tag in
 * PlayerPrefs. Each tap loads all the saved counters, raises the counter for this object's tag,
 * dims the piece and makes it unclickable. When a tag reaches four taps, every live object with
 * that tag is cleared: each one posts a score notification, swaps its sprite, plays particles,
 * spawns a floating points popup and is destroyed shortly after. Bomb pieces clear all bombs on
 * the first tap, and a coroutine started in Start blows up any bomb left untouched for ten
 * seconds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// The same component sits on every piece; which branch of OnMouseDown runs depends only on the
/// GameObject's tag, so a piece whose tag matches no branch does nothing when tapped.
/// </summary>
public class Items1 : MonoBehaviour {

	//private stuff
	float x;
	/// <summary>
	/// PuntosP and TextoP are copied into every popup this instance spawns, including popups over
	/// other pieces it clears, so those pieces show the tapped piece's values, not their own.
	/// </summary>
	public int PuntosP;
	public string TextoP;
	/// <summary>
	/// ItemSoundClip plays on a single tap, ItemSoundAll once per cleared piece, and ItemSoundText
	/// with the bonus; each has its own volume field below.
	/// </summary>
	public AudioClip ItemSoundClip;
	public AudioClip ItemSoundAll;
	public AudioClip ItemSoundText;
	/// <summary>
	/// Payload of the "incrementarPuntos1" notification, posted once per piece removed, so clearing
	/// 8 pieces posts 8 notifications each carrying 5 by default.
	/// </summary>
	public int puntosGanados = 5;
	public Sprite dañoSprite;
	public Sprite dañoSprite2;
	/// <summary>
	/// Cached in Start and used by instanciarDestruir; OnMouseDown looks its renderers up again
	/// instead.
	/// </summary>
	SpriteRenderer SpriteRenderer;
	public float ItemSoundVolume = 1.0f;
	public float ItemSoundVolumeAll = 1.0f;
	public float ItemSoundVolumeText = 1.0f;

	//PowerUps Conts
	public int countMan, countPla, countPer, countMel, countLim, countCoc, countNar, countFre, countPin, countCer, countMor, countBom;

	//Bomba
	public ParticleSystem BombaMecha;
	/// <summary>
	/// BombaPuf and BombaMecha are driven only by the TimeBomb timeout.
	/// </summary>
	public ParticleSystem BombaPuf;
	public ParticleSystem BombaExpl;

	/// <summary>
	/// Stopped on the tapped piece in every counted-tag branch.
	/// </summary>
	public ParticleSystem StarExpl;

	/// <summary>
	/// Scratch array refilled by each FindGameObjectsWithTag call; it holds no state between calls.
	/// </summary>
	GameObject[] AllgameObjects;

	/// <summary>
	/// Set to 1 during a clear once the loop reaches index 6, so only groups of seven or more
	/// pieces raise the bonus; it is reset right after the bonus is shown.
	/// </summary>
	int Bon = 0;
	int Bon2= 0;

	// Use this for initialization
	void Start () {
		// Must run before instanciarDestruir is called, since that method uses this cached
		// renderer.
		SpriteRenderer = GetComponent<SpriteRenderer>();
		// Every instance starts the ten-second timer, but only Bomb-tagged objects act when it
		// ends; Unity stops the coroutine if the object is destroyed first.
		StartCoroutine(TimeBomb());
	}
	
	// Update is called once per frame
	void Update () {

	}

	/// <summary>
	/// Unity calls this when the piece's collider is clicked or tapped. Only the branch whose tag
	/// string equals this object's tag does anything, and each counted branch follows the same
	/// steps with its own counter and PlayerPrefs key.
	/// </summary>
	public void OnMouseDown(){

		// Needs a scene object named exactly "TextoBonus" carrying Bonus1; it is looked up on
		// every tap, and the bonus and bomb messages go through it.
		GameObject TextoBonus = GameObject.Find("TextoBonus");
		Bonus1 BonusScript = TextoBonus.GetComponent<Bonus1>();

		//LLama el valor guardado de los items.
		countMan = PlayerPrefs.GetInt("countMan");
		// Reloading before the tag test means the count is shared by every piece with the same tag
		// and survives between scenes and sessions, because each instance reads the latest saved
		// value rather than a field of its own.
		countPer = PlayerPrefs.GetInt("countPer");
		countPla = PlayerPrefs.GetInt("countPla");
		countMel = PlayerPrefs.GetInt("countMel");
		countCoc = PlayerPrefs.GetInt("countCoc");
		countNar = PlayerPrefs.GetInt("countNar");
		countLim = PlayerPrefs.GetInt("countLim");
		countFre = PlayerPrefs.GetInt("countFre");
		countCer = PlayerPrefs.GetInt("countCer");
		countPin = PlayerPrefs.GetInt("countPin");
		countMor = PlayerPrefs.GetInt("countMor");
		countBom = PlayerPrefs.GetInt("countBom");

		// Tap count for this tag goes up by one, is saved, and is read back, so the field and
		// PlayerPrefs agree before the threshold test.
		if(gameObject.tag == "Man"){

			countMan++;
			print("COUNTMAN: "+countMan);
			PlayerPrefs.SetInt("countMan", countMan);
			countMan = PlayerPrefs.GetInt("countMan");

			// Black at half alpha marks a piece already counted but not yet cleared.
			GetComponent<SpriteRenderer>().color = new Color (0f, 0f, 0f, 0.5f);
			AudioSource.PlayClipAtPoint(ItemSoundClip, Camera.main.transform.position, ItemSoundVolume);
			GetComponent<ParticleSystem>().Play();
			// Layer 2 is Unity's built-in Ignore Raycast layer, so OnMouseDown no longer fires for
			// this piece and it cannot be counted twice.
			gameObject.layer = 2;
			StarExpl.Stop();

			// Fourth tap on this tag: e.g. saved 3, tap makes 4, the counter goes back to 0 and
			// every piece with the tag is cleared. Any other value ends the tap here.
			if(countMan == 4){
				countMan = 0;
				// Reset is saved before the clear so the next cycle starts from zero even though
				// this object is about to be destroyed.
				PlayerPrefs.SetInt("countMan", countMan);

				// Includes the dimmed pieces tapped earlier, since delayed-destroy objects and
				// layer changes still keep the tag.
				AllgameObjects = GameObject.FindGameObjectsWithTag("Man");

				for(int i=0; i < AllgameObjects.Length; i++){

					// Indices start at 0, so index 6 is the seventh piece: six pieces give no
					// bonus, seven or more give one.
					if(i >= 6){
						Bon=1;
					}

					// Each piece being cleared loses its collider, so it can't be tapped again.
					AllgameObjects[i].GetComponent<Collider2D>().enabled = false;

					// Posted with this component as sender for each piece, not once per clear.
					NotificationCenter.DefaultCenter().PostNotification(this, "incrementarPuntos1", puntosGanados);
					AudioSource.PlayClipAtPoint(ItemSoundAll, Camera.main.transform.position, ItemSoundVolumeAll);

					// dañoSprite2 is swapped onto each piece just before its particles play, as
					// the cleared look.
					AllgameObjects[i].GetComponent<SpriteRenderer>().sprite = dañoSprite2;
					AllgameObjects[i].GetComponent<ParticleSystem>().Play();
					// 0.4 s delay leaves time for the sprite swap and particle burst to show
					// before removal.
					Destroy(AllgameObjects[i], 0.4f);

					// Loaded from a Resources folder; the cast assumes the prefab exists at that
					// path.
					GameObject onspotText = (GameObject)Instantiate(Resources.Load("Prefabs/TextOnSpot"));

					if(onspotText.GetComponent<TextOnSpotScript>() != null){
						TextOnSpotScript textSc = onspotText.GetComponent<TextOnSpotScript>();
						textSc.DisplayPoints = PuntosP;
						textSc.DisplayText = TextoP;
					}
					// Popup is placed at each cleared piece, not at the tapped one.
					onspotText.transform.position = AllgameObjects[i].transform.position;
				}

				// Checked after the loop so the bonus message and sound fire at most once per
				// clear, however many pieces there are.
				if(Bon == 1){
					Bon=0;
					BonusScript.MostrarBonus();
					AudioSource.PlayClipAtPoint(ItemSoundText, Camera.main.transform.position, ItemSoundVolumeText);
				}

			}

		}

		// Same tap-and-clear flow as the Man branch, keyed on "Per" and countPer.
		if(gameObject.tag == "Per"){

			countPer++;
			print("COUNTPER: "+countPer);
			PlayerPrefs.SetInt("countPer", countPer);
			countPer = PlayerPrefs.GetInt("countPer");

			GetComponent<SpriteRenderer>().color = new Color (0f, 0f, 0f, 0.5f);
			AudioSource.PlayClipAtPoint(ItemSoundClip, Camera.main.transform.position, ItemSoundVolume);
			GetComponent<ParticleSystem>().Play();
			gameObject.layer = 2;
			StarExpl.Stop();

			if(countPer == 4){
				countPer = 0;
				PlayerPrefs.SetInt("countPer", countPer);

				AllgameObjects = GameObject.FindGameObjectsWithTag("Per");

				for(int i=0; i < AllgameObjects.Length; i++){

					if(i >= 6){
						Bon=1;
					}

					AllgameObjects[i].GetComponent<Collider2D>().enabled = false;

					NotificationCenter.DefaultCenter().PostNotification(this, "incrementarPuntos1", puntosGanados);
					AudioSource.PlayClipAtPoint(ItemSoundAll, Camera.main.transform.position, ItemSoundVolumeAll);

					AllgameObjects[i].GetComponent<SpriteRenderer>().sprite = dañoSprite2;
					AllgameObjects[i].GetComponent<ParticleSystem>().Play();
					Destroy(AllgameObjects[i], 0.4f);

					GameObject onspotText = (GameObject)Instantiate(Resources.Load("Prefabs/TextOnSpot"));

					if(onspotText.GetComponent<TextOnSpotScript>() != null){
						TextOnSpotScript textSc = onspotText.GetComponent<TextOnSpotScript>();
						textSc.DisplayPoints = PuntosP;
						textSc.DisplayText = TextoP;
					}
					onspotText.transform.position = AllgameObjects[i].transform.position;
				}

				if(Bon == 1){
					Bon=0;
					BonusScript.MostrarBonus();
					AudioSource.PlayClipAtPoint(ItemSoundText, Camera.main.transform.position, ItemSoundVolumeText);
				}

			}

		}


		// Same flow for the "Fre" tag with countFre.
		if(gameObject.tag == "Fre"){

			countFre++;
			print("COUNTFRE: "+countFre);
			PlayerPrefs.SetInt("countFre", countFre);
			countFre = PlayerPrefs.GetInt("countFre");

			GetComponent<SpriteRenderer>().color = new Color (0f, 0f, 0f, 0.5f);
			AudioSource.PlayClipAtPoint(ItemSoundClip, Camera.main.transform.position, ItemSoundVolume);
			GetComponent<ParticleSystem>().Play();
			gameObject.layer = 2;
			StarExpl.Stop();

			if(countFre == 4){
				countFre = 0;
				PlayerPrefs.SetInt("countFre", countFre);

				AllgameObjects = GameObject.FindGameObjectsWithTag("Fre");

				for(int i=0; i < AllgameObjects.Length; i++){

					if(i >= 6){
						Bon=1;
					}

					AllgameObjects[i].GetComponent<Collider2D>().enabled = false;

					NotificationCenter.DefaultCenter().PostNotification(this, "incrementarPuntos1", puntosGanados);
					AudioSource.PlayClipAtPoint(ItemSoundAll, Camera.main.transform.position, ItemSoundVolumeAll);

					AllgameObjects[i].GetComponent<SpriteRenderer>().sprite = dañoSprite2;
					AllgameObjects[i].GetComponent<ParticleSystem>().Play();
					Destroy(AllgameObjects[i], 0.4f);

					GameObject onspotText = (GameObject)Instantiate(Resources.Load("Prefabs/TextOnSpot"));

					if(onspotText.GetComponent<TextOnSpotScript>() != null){
						TextOnSpotScript textSc = onspotText.GetComponent<TextOnSpotScript>();
						textSc.DisplayPoints = PuntosP;
						textSc.DisplayText = TextoP;
					}
					onspotText.transform.position = AllgameObjects[i].transform.position;
				}

				if(Bon == 1){
					Bon=0;
					BonusScript.MostrarBonus();
					AudioSource.PlayClipAtPoint(ItemSoundText, Camera.main.transform.position, ItemSoundVolumeText);
				}
			}
		}
		
		// Same flow for the "Coc" tag with countCoc.
		if(gameObject.tag == "Coc"){

			countCoc++;
			print("COUNTCOC: "+countCoc);
			PlayerPrefs.SetInt("countCoc", countCoc);
			countCoc = PlayerPrefs.GetInt("countCoc");

			GetComponent<SpriteRenderer>().color = new Color (0f, 0f, 0f, 0.5f);
			AudioSource.PlayClipAtPoint(ItemSoundClip, Camera.main.transform.position, ItemSoundVolume);
			GetComponent<ParticleSystem>().Play();
			gameObject.layer = 2;
			StarExpl.Stop();

			if(countCoc == 4){
				countCoc = 0;
				PlayerPrefs.SetInt("countCoc", countCoc);

				AllgameObjects = GameObject.FindGameObjectsWithTag("Coc");
				
				for(int i=0; i < AllgameObjects.Length; i++){

					if(i >= 6){
						Bon=1;
					}

					AllgameObjects[i].GetComponent<Collider2D>().enabled = false;

					NotificationCenter.DefaultCenter().PostNotification(this, "incrementarPuntos1", puntosGanados);
					AudioSource.PlayClipAtPoint(ItemSoundAll, Camera.main.transform.position, ItemSoundVolumeAll);

					AllgameObjects[i].GetComponent<SpriteRenderer>().sprite = dañoSprite2;
					AllgameObjects[i].GetComponent<ParticleSystem>().Play();
					Destroy(AllgameObjects[i], 0.4f);

					GameObject onspotText = (GameObject)Instantiate(Resources.Load("Prefabs/TextOnSpot"));

					if(onspotText.GetComponent<TextOnSpotScript>() != null){
						TextOnSpotScript textSc = onspotText.GetComponent<TextOnSpotScript>();
						textSc.DisplayPoints = PuntosP;
						textSc.DisplayText = TextoP;
					}
					onspotText.transform.position = AllgameObjects[i].transform.position;
				}

				if(Bon == 1){
					Bon=0;
					BonusScript.MostrarBonus();
					AudioSource.PlayClipAtPoint(ItemSoundText, Camera.main.transform.position, ItemSoundVolumeText);
				}

			}
		}
		
		// Same flow for the "Lim" tag with countLim.
		if(gameObject.tag == "Lim"){

			countLim++;
			print("COUNTLIM: "+countLim);
			PlayerPrefs.SetInt("countLim", countLim);
			countLim = PlayerPrefs.GetInt("countLim");

			GetComponent<SpriteRenderer>().color = new Color (0f, 0f, 0f, 0.5f);
			AudioSource.PlayClipAtPoint(ItemSoundClip, Camera.main.transform.position, ItemSoundVolume);
			GetComponent<ParticleSystem>().Play();
			gameObject.layer = 2;
			StarExpl.Stop();

			if(countLim == 4){
				countLim = 0;
				PlayerPrefs.SetInt("countLim", countLim);

				AllgameObjects = GameObject.FindGameObjectsWithTag("Lim");

				for(int i=0; i < AllgameObjects.Length; i++){

					if(i >= 6){
						Bon=1;
					}

					AllgameObjects[i].GetComponent<Collider2D>().enabled = false;

					NotificationCenter.DefaultCenter().PostNotification(this, "incrementarPuntos1", puntosGanados);
					AudioSource.PlayClipAtPoint(ItemSoundAll, Camera.main.transform.position, ItemSoundVolumeAll);

					AllgameObjects[i].GetComponent<SpriteRenderer>().sprite = dañoSprite2;
					AllgameObjects[i].GetComponent<ParticleSystem>().Play();
					Destroy(AllgameObjects[i], 0.4f);

					GameObject onspotText = (GameObject)Instantiate(Resources.Load("Prefabs/TextOnSpot"));

					if(onspotText.GetComponent<TextOnSpotScript>() != null){
						TextOnSpotScript textSc = onspotText.GetComponent<TextOnSpotScript>();
						textSc.DisplayPoints = PuntosP;
						textSc.DisplayText = TextoP;
					}
					onspotText.transform.position = AllgameObjects[i].transform.position;
				}

				if(Bon == 1){
					Bon=0;
					BonusScript.MostrarBonus();
					AudioSource.PlayClipAtPoint(ItemSoundText, Camera.main.transform.position, ItemSoundVolumeText);
				}

			}
		}
		
		// Same flow for the "Mel" tag with countMel.
		if(gameObject.tag == "Mel"){

			countMel++;
			print("COUNTMEL: "+countMel);
			PlayerPrefs.SetInt("countMel", countMel);
			countMel = PlayerPrefs.GetInt("countMel");

			GetComponent<SpriteRenderer>().color = new Color (0f, 0f, 0f, 0.5f);
			AudioSource.PlayClipAtPoint(ItemSoundClip, Camera.main.transform.position, ItemSoundVolume);
			GetComponent<ParticleSystem>().Play();
			gameObject.layer = 2;
			StarExpl.Stop();

			if(countMel == 4){
				countMel = 0;
				PlayerPrefs.SetInt("countMel", countMel);
				AllgameObjects = GameObject.FindGameObjectsWithTag("Mel");
				
				for(int i=0; i < AllgameObjects.Length; i++){

					if(i >= 6){
						Bon=1;
					}

					AllgameObjects[i].GetComponent<Collider2D>().enabled = false;

					NotificationCenter.DefaultCenter().PostNotification(this, "incrementarPuntos1", puntosGanados);
					AudioSource.PlayClipAtPoint(ItemSoundAll, Camera.main.transform.position, ItemSoundVolumeAll);

					AllgameObjects[i].GetComponent<SpriteRenderer>().sprite = dañoSprite2;
					AllgameObjects[i].GetComponent<ParticleSystem>().Play();
					Destroy(AllgameObjects[i], 0.4f);

					GameObject onspotText = (GameObject)Instantiate(Resources.Load("Prefabs/TextOnSpot"));

					if(onspotText.GetComponent<TextOnSpotScript>() != null){
						TextOnSpotScript textSc = onspotText.GetComponent<TextOnSpotScript>();
						textSc.DisplayPoints = PuntosP;
						textSc.DisplayText = TextoP;
					}
					onspotText.transform.position = AllgameObjects[i].transform.position;
				}

				if(Bon == 1){
					Bon=0;
					BonusScript.MostrarBonus();
					AudioSource.PlayClipAtPoint(ItemSoundText, Camera.main.transform.position, ItemSoundVolumeText);
				}

			}
		}

		// Same flow for the "Nar" tag with countNar.
		if(gameObject.tag == "Nar"){

			countNar++;
			print("COUNTNAR: "+countNar);
			PlayerPrefs.SetInt("countNar", countNar);
			countNar = PlayerPrefs.GetInt("countNar");

			GetComponent<SpriteRenderer>().color = new Color (0f, 0f, 0f, 0.5f);
			AudioSource.PlayClipAtPoint(ItemSoundClip, Camera.main.transform.position, ItemSoundVolume);
			GetComponent<ParticleSystem>().Play();
			gameObject.layer = 2;
			StarExpl.Stop();

			if(countNar == 4){
				countNar = 0;
				PlayerPrefs.SetInt("countNar", countNar);
				AllgameObjects = GameObject.FindGameObjectsWithTag("Nar");
				
				for(int i=0; i < AllgameObjects.Length; i++){

					if(i >= 6){
						Bon=1;
					}

					AllgameObjects[i].GetComponent<Collider2D>().enabled = false;

					NotificationCenter.DefaultCenter().PostNotification(this, "incrementarPuntos1", puntosGanados);
					AudioSource.PlayClipAtPoint(ItemSoundAll, Camera.main.transform.position, ItemSoundVolumeAll);

					AllgameObjects[i].GetComponent<SpriteRenderer>().sprite = dañoSprite2;
					AllgameObjects[i].GetComponent<ParticleSystem>().Play();
					Destroy(AllgameObjects[i], 0.4f);

					GameObject onspotText = (GameObject)Instantiate(Resources.Load("Prefabs/TextOnSpot"));

					if(onspotText.GetComponent<TextOnSpotScript>() != null){
						TextOnSpotScript textSc = onspotText.GetComponent<TextOnSpotScript>();
						textSc.DisplayPoints = PuntosP;
						textSc.DisplayText = TextoP;
					}
					onspotText.transform.position = AllgameObjects[i].transform.position;
				}

				if(Bon == 1){
					Bon=0;
					BonusScript.MostrarBonus();
					AudioSource.PlayClipAtPoint(ItemSoundText, Camera.main.transform.position, ItemSoundVolumeText);
				}
			}
		}

		// Same flow for the "Pla" tag with countPla.
		if(gameObject.tag == "Pla"){

			countPla++;
			print("COUNTPLA: "+countPla);
			PlayerPrefs.SetInt("countPla", countPla);
			countPla = PlayerPrefs.GetInt("countPla");

			GetComponent<SpriteRenderer>().color = new Color (0f, 0f, 0f, 0.5f);
			AudioSource.PlayClipAtPoint(ItemSoundClip, Camera.main.transform.position, ItemSoundVolume);
			GetComponent<ParticleSystem>().Play();
			gameObject.layer = 2;
			StarExpl.Stop();

			if(countPla == 4){
				countPla = 0;
				PlayerPrefs.SetInt("countPla", countPla);
				AllgameObjects = GameObject.FindGameObjectsWithTag("Pla");
				
				for(int i=0; i < AllgameObjects.Length; i++){

					if(i >= 6){
						Bon=1;
					}

					AllgameObjects[i].GetComponent<Collider2D>().enabled = false;

					NotificationCenter.DefaultCenter().PostNotification(this, "incrementarPuntos1", puntosGanados);
					AudioSource.PlayClipAtPoint(ItemSoundAll, Camera.main.transform.position, ItemSoundVolumeAll);

					AllgameObjects[i].GetComponent<SpriteRenderer>().sprite = dañoSprite2;
					AllgameObjects[i].GetComponent<ParticleSystem>().Play();
					Destroy(AllgameObjects[i], 0.4f);

					GameObject onspotText = (GameObject)Instantiate(Resources.Load("Prefabs/TextOnSpot"));

					if(onspotText.GetComponent<TextOnSpotScript>() != null){
						TextOnSpotScript textSc = onspotText.GetComponent<TextOnSpotScript>();
						textSc.DisplayPoints = PuntosP;
						textSc.DisplayText = TextoP;
					}
					onspotText.transform.position = AllgameObjects[i].transform.position;
				}

				if(Bon == 1){
					Bon=0;
					BonusScript.MostrarBonus();
					AudioSource.PlayClipAtPoint(ItemSoundText, Camera.main.transform.position, ItemSoundVolumeText);
				}
			}
		}

		// Same flow for the "Cer" tag with countCer.
		if(gameObject.tag == "Cer"){

			countCer++;
			print("COUNTCER: "+countCer);
			PlayerPrefs.SetInt("countCer", countCer);
			countCer = PlayerPrefs.GetInt("countCer");

			GetComponent<SpriteRenderer>().color = new Color (0f, 0f, 0f, 0.5f);
			AudioSource.PlayClipAtPoint(ItemSoundClip, Camera.main.transform.position, ItemSoundVolume);
			GetComponent<ParticleSystem>().Play();
			gameObject.layer = 2;
			StarExpl.Stop();

			if(countCer == 4){
				countCer = 0;
				PlayerPrefs.SetInt("countCer", countCer);
				AllgameObjects = GameObject.FindGameObjectsWithTag("Cer");
				
				for(int i=0; i < AllgameObjects.Length; i++){

					if(i >= 6){
						Bon=1;
					}

					AllgameObjects[i].GetComponent<Collider2D>().enabled = false;

					NotificationCenter.DefaultCenter().PostNotification(this, "incrementarPuntos1", puntosGanados);
					AudioSource.PlayClipAtPoint(ItemSoundAll, Camera.main.transform.position, ItemSoundVolumeAll);

					AllgameObjects[i].GetComponent<SpriteRenderer>().sprite = dañoSprite2;
					AllgameObjects[i].GetComponent<ParticleSystem>().Play();
					Destroy(AllgameObjects[i], 0.4f);

					GameObject onspotText = (GameObject)Instantiate(Resources.Load("Prefabs/TextOnSpot"));

					if(onspotText.GetComponent<TextOnSpotScript>() != null){
						TextOnSpotScript textSc = onspotText.GetComponent<TextOnSpotScript>();
						textSc.DisplayPoints = PuntosP;
						textSc.DisplayText = TextoP;
					}
					onspotText.transform.position = AllgameObjects[i].transform.position;
				}

				if(Bon == 1){
					Bon=0;
					BonusScript.MostrarBonus();
					AudioSource.PlayClipAtPoint(ItemSoundText, Camera.main.transform.position, ItemSoundVolumeText);
				}

			}
		}

		// Same flow for the "Pin" tag with countPin.
		if(gameObject.tag == "Pin"){

			countPin++;
			print("COUNTPIN: "+countPin);
			PlayerPrefs.SetInt("countPin", countPin);
			countPin = PlayerPrefs.GetInt("countPin");

			GetComponent<SpriteRenderer>().color = new Color (0f, 0f, 0f, 0.5f);
			AudioSource.PlayClipAtPoint(ItemSoundClip, Camera.main.transform.position, ItemSoundVolume);
			GetComponent<ParticleSystem>().Play();
			gameObject.layer = 2;
			StarExpl.Stop();

			if(countPin == 4){
				countPin = 0;
				PlayerPrefs.SetInt("countPin", countPin);
				AllgameObjects = GameObject.FindGameObjectsWithTag("Pin");
				
				for(int i=0; i < AllgameObjects.Length; i++){

					if(i >= 6){
						Bon=1;
					}

					AllgameObjects[i].GetComponent<Collider2D>().enabled = false;

					NotificationCenter.DefaultCenter().PostNotification(this, "incrementarPuntos1", puntosGanados);
					AudioSource.PlayClipAtPoint(ItemSoundAll, Camera.main.transform.position, ItemSoundVolumeAll);

					AllgameObjects[i].GetComponent<SpriteRenderer>().sprite = dañoSprite2;
					AllgameObjects[i].GetComponent<ParticleSystem>().Play();
					Destroy(AllgameObjects[i], 0.4f);

					GameObject onspotText = (GameObject)Instantiate(Resources.Load("Prefabs/TextOnSpot"));

					if(onspotText.GetComponent<TextOnSpotScript>() != null){
						TextOnSpotScript textSc = onspotText.GetComponent<TextOnSpotScript>();
						textSc.DisplayPoints = PuntosP;
						textSc.DisplayText = TextoP;
					}
					onspotText.transform.position = AllgameObjects[i].transform.position;
				}

				if(Bon == 1){
					Bon=0;
					BonusScript.MostrarBonus();
					AudioSource.PlayClipAtPoint(ItemSoundText, Camera.main.transform.position, ItemSoundVolumeText);
				}

			}
		}

		// Same flow for the "Mor" tag with countMor.
		if(gameObject.tag == "Mor"){

			countMor++;
			print("COUNTMOR: "+countMor);
			PlayerPrefs.SetInt("countMor", countMor);
			countMor = PlayerPrefs.GetInt("countMor");

			GetComponent<SpriteRenderer>().color = new Color (0f, 0f, 0f, 0.5f);
			AudioSource.PlayClipAtPoint(ItemSoundClip, Camera.main.transform.position, ItemSoundVolume);
			GetComponent<ParticleSystem>().Play();
			gameObject.layer = 2;
			StarExpl.Stop();

			if(countMor == 4){
				countMor = 0;
				PlayerPrefs.SetInt("countMor", countMor);
				AllgameObjects = GameObject.FindGameObjectsWithTag("Mor");
				
				for(int i=0; i < AllgameObjects.Length; i++){

					if(i >= 6){
						Bon=1;
					}

					AllgameObjects[i].GetComponent<Collider2D>().enabled = false;

					NotificationCenter.DefaultCenter().PostNotification(this, "incrementarPuntos1", puntosGanados);
					AudioSource.PlayClipAtPoint(ItemSoundAll, Camera.main.transform.position, ItemSoundVolumeAll);

					AllgameObjects[i].GetComponent<SpriteRenderer>().sprite = dañoSprite2;
					AllgameObjects[i].GetComponent<ParticleSystem>().Play();
					Destroy(AllgameObjects[i], 0.4f);

					GameObject onspotText = (GameObject)Instantiate(Resources.Load("Prefabs/TextOnSpot"));

					if(onspotText.GetComponent<TextOnSpotScript>() != null){
						TextOnSpotScript textSc = onspotText.GetComponent<TextOnSpotScript>();
						textSc.DisplayPoints = PuntosP;
						textSc.DisplayText = TextoP;
					}
					onspotText.transform.position = AllgameObjects[i].transform.position;
				}

				if(Bon == 1){
					Bon=0;
					BonusScript.MostrarBonus();
					AudioSource.PlayClipAtPoint(ItemSoundText, Camera.main.transform.position, ItemSoundVolumeText);
				}
			}
		}


		// Bombs use no counter: a single tap clears every Bomb-tagged object at once and never
		// sets the Bon flag.
		if(gameObject.tag == "Bomb"){

			AllgameObjects = GameObject.FindGameObjectsWithTag("Bomb");
			for(int i=0; i < AllgameObjects.Length; i++){

				AllgameObjects[i].GetComponent<Collider2D>().enabled = false;

				NotificationCenter.DefaultCenter().PostNotification(this, "incrementarPuntos1", puntosGanados);
				// Bombs use the single-tap clip for every piece instead of ItemSoundAll.
				AudioSource.PlayClipAtPoint(ItemSoundClip, Camera.main.transform.position, ItemSoundVolume);

				AllgameObjects[i].GetComponent<SpriteRenderer>().sprite = dañoSprite2;
				AllgameObjects[i].GetComponent<ParticleSystem>().Play();
				// Shorter 0.2 s delay than the fruit clear, matching the TimeBomb timeout.
				Destroy(AllgameObjects[i], 0.2f);

				// Bomb popups use the TextOnSpot1 prefab instead of TextOnSpot.
				GameObject onspotText = (GameObject)Instantiate(Resources.Load("Prefabs/TextOnSpot1"));

				if(onspotText.GetComponent<TextOnSpotScript>() != null){
					TextOnSpotScript textSc = onspotText.GetComponent<TextOnSpotScript>();
					textSc.DisplayPoints = PuntosP;
					textSc.DisplayText = TextoP;
				}
				onspotText.transform.position = AllgameObjects[i].transform.position;
			}

			// Called once after the loop, even if it found only the tapped bomb.
			BonusScript.MostrarBomb();

		}
	}

	/// <summary>
	/// Removes only this piece: disables its collider, shows its popup, posts one score
	/// notification, swaps the sprite, plays particles and destroys it after 0.6 s. Depends on the
	/// renderer cached in Start.
	/// </summary>
	public void instanciarDestruir(){
		// Reaches the Collider2D on the same GameObject through the cached renderer.
		SpriteRenderer.GetComponent<Collider2D>().enabled = false;

		MostrarPuntos();

		NotificationCenter.DefaultCenter().PostNotification(this, "incrementarPuntos1", puntosGanados);
		AudioSource.PlayClipAtPoint(ItemSoundClip, Camera.main.transform.position, ItemSoundVolume);

		SpriteRenderer.sprite = dañoSprite2;
		GetComponent<ParticleSystem>().Play();
		Destroy(gameObject, 0.6f);
	}

	/// <summary>
	/// Clears every "Man" piece in one pass, with no counter, threshold or bonus; a single
	/// notification and sound go out per piece.
	/// </summary>
	public void instanciarDestruirAll(){
		AllgameObjects = GameObject.FindGameObjectsWithTag("Man");
		for(int i=0; i < AllgameObjects.Length; i++){
			AllgameObjects[i].GetComponent<Collider2D>().enabled = false;

			// MostrarPuntos places the popup at this object's position, so all popups from this
			// loop stack on the caller rather than on each cleared piece.
			MostrarPuntos();
			NotificationCenter.DefaultCenter().PostNotification(this, "incrementarPuntos1", puntosGanados);
			AudioSource.PlayClipAtPoint(ItemSoundClip, Camera.main.transform.position, ItemSoundVolume);
			AllgameObjects[i].GetComponent<SpriteRenderer>().sprite = dañoSprite2;

			AllgameObjects[i].GetComponent<ParticleSystem>().Play();
			Destroy(AllgameObjects[i], 0.6f);

		}
	}

	/// <summary>
	/// Spawns one TextOnSpot popup at this object's position filled with PuntosP and TextoP; if the
	/// prefab lacks TextOnSpotScript, the popup still appears but nothing is filled in.
	/// </summary>
	public void MostrarPuntos(){

		GameObject onspotText = (GameObject)Instantiate(Resources.Load("Prefabs/TextOnSpot"));

		if(onspotText.GetComponent<TextOnSpotScript>() != null){
			TextOnSpotScript textSc = onspotText.GetComponent<TextOnSpotScript>();
			textSc.DisplayPoints = PuntosP;
			textSc.DisplayText = TextoP;
		}
		onspotText.transform.position = gameObject.transform.position;
	}

		/// <summary>
		/// Same as MostrarPuntos but with the TextOnSpot1 prefab used for bombs.
		/// </summary>
		public void MostrarPuntosBomb(){

		GameObject onspotText = (GameObject)Instantiate(Resources.Load("Prefabs/TextOnSpot1"));

		if(onspotText.GetComponent<TextOnSpotScript>() != null){
			TextOnSpotScript textSc = onspotText.GetComponent<TextOnSpotScript>();
			textSc.DisplayPoints = PuntosP;
			textSc.DisplayText = TextoP;
		}
		onspotText.transform.position = gameObject.transform.position;
	}

	/// <summary>
	/// Bomb timeout: after ten seconds an untapped bomb swaps its sprite, plays the puff, stops the
	/// fuse effect and is removed after 0.2 s, with no score posted and no popup.
	/// </summary>
	IEnumerator TimeBomb(){
		yield return new WaitForSeconds(10);
		// The tag is checked only after the wait, so an object whose tag becomes "Bomb" during
		// those ten seconds would also go off.
		if(gameObject.tag == "Bomb"){
			GetComponent<SpriteRenderer>().sprite = dañoSprite2;
			BombaPuf.Play();
			BombaMecha.Stop();
			Destroy(gameObject, 0.2f);
	    }
    }   

}
