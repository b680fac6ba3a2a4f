/*
 * Tracks player health from 3 and shows it each frame. Hit removes a point, flashes the damage
 * overlay and ignores further hits for 3 seconds; the hit that would reach zero, the third from
 * full, instead stops ground walking, records the score and loads the Warning scene after 2
 * seconds. Others reach it through the static Instance.
 */
using System.Collections; using System.Collections.Generic; using UnityEngine; public class HealthController : MonoBehaviour {

	private int _health = 3;  private static HealthController _instance;public static HealthController Instance {
		get { return _instance; }
	}
	public GUIText HealthTextView; public GUIText DeathView; public GUITexture DamageScreenView; Color _damageColor; private bool hitLock;
	
	void Awake () { _instance = this; }
	
	public void Hit () { if(!hitLock) { hitLock = true;
		
		if((_health - 1) > 0) {
			_health--; DisplayDamageScreen();
		} else {
			_health = 0; DeathSequence();
		}	Invoke("Unlock",3);
		
	}} private void DisplayDamageScreen() {
		
		DamageScreenView.color = _damageColor;
		
		DamageScreenView.enabled = true;
		 _damageColor.r += 0.25f;  _damageColor.g -= 0.25f;  _damageColor.b -= 0.25f;
		
		Invoke("HideDamageScreen", 1.2f);
		
	} private void DeathSequence() {
		
		SpaceTrackingAR.Instance.groundWalk = false;
		
		DamageScreenView.enabled = true;
		DeathView.enabled = true;
		ScoreController.Instance.PlayerDied();
		
		Invoke("GoToIntro",2);
		
	} private void GoToIntro() { Application.LoadLevel("Warning");} 
	
	private void HideDamageScreen() {
		
		DamageScreenView.enabled = false;
		
	} private void Unlock () {
		hitLock = false;
	}
	
	
	void Start () {
		_health = 3; DeathView.enabled = false; HideDamageScreen ();
		_damageColor = DamageScreenView.color;
	}
	
	// Update is called once per frame
	void Update () {
		HealthTextView.text = _health.ToString();
	}
}
