/*
 * Walks a loop of beacons, keeping only the current beacon and its matching path active. When the
 * current beacon reports completion, that pair is hidden, a beacon sound plays, and the next pair,
 * wrapping to index 0, is shown.
 */
using System.Collections; using System.Collections.Generic; using UnityEngine; public class PatrolSystem : MonoBehaviour { private static PatrolSystem _instance; public static PatrolSystem Instance { get{ return _instance; } } void Awake () { _instance = this; } 

public GameObject[] PatrolPaths;
public GameObject[] Beacons;
private int currentBeacon;


private bool patrolLock;
/// <summary>
/// Reports from any other beacon, or within 2 seconds of the last advance, are ignored.
/// </summary>
public void PatrolPathComplete (Transform t) { if(t.Equals(Beacons[currentBeacon].transform) && !patrolLock) {
		
		patrolLock = true;
		Beacons[currentBeacon].SetActive(false);PatrolPaths[currentBeacon].SetActive(false); AudioManager.Instance.PlayBeacon();
		
		if(currentBeacon + 1 < Beacons.Length) {currentBeacon++;} else{ currentBeacon = 0; } 
		Beacons[currentBeacon].SetActive(true);PatrolPaths[currentBeacon].SetActive(true);
		
		Invoke("UnlockPatrol",2);
		
	}}
	
	private void UnlockPatrol () { patrolLock = false; }
	
	void Start () { currentBeacon = 0; ResetPatrol(); }
	
/// <summary>
/// Hides every pair; ResetPatrol brings back the current one.
/// </summary>
public void DisablePatrol () { for(int i = 0; i < Beacons.Length; i++) { Beacons[i].SetActive(false); PatrolPaths[i].SetActive(false); } }
/// <summary>
/// Activates only the beacon and path at currentBeacon. This assumes PatrolPaths is at least as
/// long as Beacons.
/// </summary>
public void ResetPatrol () { for(int i = 0; i < Beacons.Length; i++) { if(i.Equals(currentBeacon)) {{Beacons[i].SetActive(true); PatrolPaths[i].SetActive(true); }} 
	
	else { Beacons[i].SetActive(false); PatrolPaths[i].SetActive(false); }} } 

// Update is called once per frame
void Update () {
	
}
}
