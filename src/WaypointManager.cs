/*
 * Answers position queries over fixed waypoint transforms, used by ghosts to recover from walls
 * and jump to random spots.
 */
using System.Collections; using System.Collections.Generic; using UnityEngine; public class WaypointManager : MonoBehaviour { public Transform[] Waypoints;
	
	private static WaypointManager _instance; public static WaypointManager Instance { get { return _instance; }}
	void Awake () { _instance = this; }
	
	/// <summary>
	/// Linear scan by straight-line distance; only waypoints nearer than 1000 units count, and ties
	/// keep the earlier index.
	/// </summary>
	public Vector3 GetNearestPoint(Vector3 pos) { int i = 0; float dist = 0; float nearestDistance = 1000; int nearestIndex = -1; 
for( i = 0; i < Waypoints.Length; i++) { dist = Vector3.Distance(Waypoints[i].position,pos); if( dist < nearestDistance) { nearestDistance = dist; nearestIndex = i; }} 

return Waypoints[nearestIndex].position; }
	public Vector3 GetRandomPosition() { return Waypoints[Random.Range(0,Waypoints.Length)].position; }

void Start () {
	
}

// Update is called once per frame
void Update () {
	
}
}
