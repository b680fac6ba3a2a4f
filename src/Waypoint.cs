using System.Collections; using System.Collections.Generic; using UnityEngine; public class Waypoint : MonoBehaviour { public int[] Directions;

/// <summary>
/// A ghost entering the waypoint picks its next heading from the direction codes open here. Ghosts are told apart by
/// name, as GhostController does.
/// </summary>
void OnTriggerEnter(Collider col) { if(col.transform.name.Contains("Container")) { col.transform.GetComponent<GhostController>().DecideDirection(Directions); } }
}
