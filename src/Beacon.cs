using System.Collections; using System.Collections.Generic; using UnityEngine; public class Beacon : MonoBehaviour {

// The player's collider is PLAYERHIT, as GhostController knows it. PatrolManager decides whether this beacon counts.
void OnTriggerEnter(Collider col) { if(col.transform.name.Equals("PLAYERHIT")) { PatrolManager.Instance.PatrolPathComplete(transform); } }
}
