/*
 * Keeps one PatrolSystem active at a time, starting at index 0, and forwards path-completion
 * reports to it. Each view-switch event advances to the next patrol, wrapping to 0 after the last.
 */
using System.Collections; using System.Collections.Generic; using UnityEngine; public class PatrolManager : MonoBehaviour { private static PatrolManager _instance; public static PatrolManager Instance { get{ return _instance; } } public PatrolSystem[] Patrols;

private int currentPatrol;private bool locked;

	void Awake () { _instance = this; }

void OnEnable () {NetworkBroadcaster.OnSwitchARView += HandleViewChange;}
void OnDisable () {NetworkBroadcaster.OnSwitchARView -= HandleViewChange;}

void HandleViewChange()
{

if(!locked) {
// Events during the next second are ignored, so a burst of switches advances once.
locked = true;
if(currentPatrol + 1 < Patrols.Length) {currentPatrol++;}
else {currentPatrol = 0;}
NextPatrol();
Invoke("Unlock",1);

}


}
	
private void Unlock () {locked = false;}

public void PatrolPathComplete (Transform t) { Patrols[currentPatrol].PatrolPathComplete(t); }


void Start () { NextPatrol(); }

public void NextPatrol () {  for(int i = 0; i < Patrols.Length; i++) {  if(i.Equals(currentPatrol)) { Patrols[i].ResetPatrol(); } else { Patrols[i].DisablePatrol(); } } } 

// Update is called once per frame
void Update () {
	
}
}
