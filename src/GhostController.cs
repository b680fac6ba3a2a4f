/*
 * Drives one ghost that slides along its facing, which is always one of four axis directions
 * chosen by codes 0 to 3. DecideDirection and ChangeMoveDirection steer toward a target: the
 * player's published position while alive, or the home point while dead. Trigger contacts handle
 * walls, other ghosts and the player. StartGhost must run first, since it sets the home point and
 * canMove.
 */
using System.Collections; using System.Collections.Generic; using UnityEngine; public class GhostController : MonoBehaviour { public delegate void GhostEvent();public static event GhostEvent OnEaten;public GhostTypes Type;public float SPEED = 0.25f;private float DEADSPEED = 0.125f;private float XDelta;private float ZDelta;private float XDeltaReal;private float ZDeltaReal;public int GhostDirection;private bool canMove;private Vector3 Mover = Vector3.zero;private bool isAlive = true;public GameObject AliveGhost;public GameObject DeadGhost;Vector3 home;private int XNeeded;private int ZNeeded;private bool containsX;private bool containsZ;

void Start () {	
}

public void DeadGhostTime() { isAlive = false; AliveGhost.SetActive(false);DeadGhost.SetActive(true); }
public void AliveGhostTime() { isAlive = true; AliveGhost.SetActive(true); DeadGhost.SetActive(false); }

/// <summary>
/// Every type except BLUE is placed at home, while BLUE keeps its scene position; the stored
/// direction is applied before canMove lets Update move it.
/// </summary>
public void StartGhost() { home = new Vector3(0,2,33.8f); if(!Type.Equals(GhostTypes.BLUE)){transform.position = home;} SetMoveDirection(GhostDirection); canMove = true; }

public void RandomizeGhost() { Vector3 myPos = WaypointManager.Instance.GetRandomPosition(); transform.position = new Vector3(myPos.x,2,myPos.z); }

/// <summary>
/// Codes map to yaw: 0 is 90 degrees (+X), 1 is 270 (-X), 2 is 0 (+Z), 3 is 180 (-Z); any other
/// code is stored but leaves the rotation unchanged.
/// </summary>
private void SetMoveDirection(int direction) { 
	
	GhostDirection = direction; switch(direction){ 
		case 0:
			{transform.localEulerAngles = new Vector3(0,90,0);} 
			break; 
		case 1:
			{transform.localEulerAngles = new Vector3(0,270,0);}
			break;
		case 2:
			{transform.localEulerAngles = new Vector3(0,0,0);}
			break;
		case 3:
			{transform.localEulerAngles = new Vector3(0,180,0);}
			break;
		default:
			{}
			break;
		}	
}

private IEnumerator DirectionChanger () { yield return new WaitForSeconds(2); ChangeMoveDirection(); StartCoroutine(DirectionChanger()); }

	// Update is called once per frame
	void Update () {  
	
	if(canMove) {
	
	// Moves a fixed distance each frame along the facing; dead ghosts use half the speed.
	if(isAlive){transform.position += transform.forward * SPEED ;}
	else
	{transform.position += transform.forward * DEADSPEED ;}
	
	}

}

public void DecideDirection (int[] available) { 

if(isAlive){XDeltaReal = transform.position.x - PlayerTestController.XPos; ZDeltaReal = transform.position.z - PlayerTestController.ZPos;}
else
{XDeltaReal = transform.position.x - home.x; ZDeltaReal = transform.position.z - home.z;}
	
XDelta = Mathf.Abs(XDeltaReal); ZDelta = Mathf.Abs(ZDeltaReal); 	

// A negative delta means the target lies on the positive side. Example: ghost at x 0, z 0 and
// player at x 5, z -2 gives XNeeded 0 and ZNeeded 3; if both are offered, XDelta 5 beats ZDelta 2,
// so code 0 wins, and a tie picks the Z code.
if (XDeltaReal < 0) { XNeeded = 0; } else { XNeeded = 1; }
if (ZDeltaReal < 0) { ZNeeded = 2; } else { ZNeeded = 3; }

for (int i = 0; i < available.Length; i++){ 
	
	if(available[i].Equals(XNeeded)){containsX = true;}
	if(available[i].Equals(ZNeeded)){containsZ = true;}}

// If neither needed code is offered, a random offered code is taken.
if (!containsX && !containsZ) { SetMoveDirection(available[Random.Range(0,available.Length)]); } 
else { if(containsX && containsZ) { if(XDelta > ZDelta) {SetMoveDirection(XNeeded);}else{SetMoveDirection(ZNeeded);} }
else if(containsX && !containsZ) {SetMoveDirection(XNeeded);}
else if(!containsX && containsZ) {SetMoveDirection(ZNeeded);} 
} 
// Reset so the next call does not inherit this call's matches.
containsX = containsZ = false; } 

/// <summary>
/// Walls snap the ghost to the nearest waypoint at height 2. On a Container, this ghost's type
/// decides: BLUE restarts the other ghost facing code 0, ORANGE sends PINK or RED to a random
/// waypoint, PINK does so to BLUE or RED, RED does nothing.
/// </summary>
void OnTriggerEnter(Collider col) { if(col.transform.name.Contains("Wall")) { Vector3 nearestPoint = WaypointManager.Instance.GetNearestPoint(transform.position);transform.position = new Vector3(nearestPoint.x,2,nearestPoint.z); } else if(col.transform.name.Contains("Container")){
		
		GhostController containerController = col.transform.GetComponent<GhostController>();
		
		Debug.Log(containerController.Type);
		
		GhostTypes containerType = containerController.Type;
		
		
		
		switch(Type) {
			case GhostTypes.BLUE :
				{
					containerController.GhostDirection = 0; 
					containerController.StartGhost();
				}
				break;
			case GhostTypes.ORANGE :
				{
					switch(containerType) {
						case GhostTypes.BLUE :{}
						break;
						case GhostTypes.ORANGE :{}
						break;
						case GhostTypes.PINK : {containerController.RandomizeGhost();}
						break;
						case GhostTypes.RED : {containerController.RandomizeGhost();}
						break;
					}
				}
				break;
			case GhostTypes.PINK : {
					switch(containerType) {
						case GhostTypes.BLUE :{containerController.RandomizeGhost();}
						break;
						case GhostTypes.ORANGE :{}
						break;
						case GhostTypes.PINK : {}
						break;
						case GhostTypes.RED : {containerController.RandomizeGhost();}
						break;
					}	
				}
				break;
			case GhostTypes.RED :{}
				break;
			
			
			 
		}


			
	}	else if (col.transform.name.Equals("PLAYERHIT")) {
	 if(isAlive) {HealthController.Instance.Hit();}
	 else 
	 {
		// A dead ghost touched by the player raises OnEaten, returns home and revives; a live one
		// costs the player health.
		if(OnEaten != null) {  OnEaten(); }
		transform.position = home; AliveGhostTime();
		
	 }
	 
	 }
} 		 
/// <summary>
/// Reuses the deltas from the last DecideDirection call and turns along the longer axis, ignoring
/// which directions are open.
/// </summary>
public void ChangeMoveDirection () { 
	if (XDelta > ZDelta) { if (XDeltaReal < 0) { if (GhostDirection != 0) { SetMoveDirection(0); } } else { if (GhostDirection != 1) { SetMoveDirection(1); } } } else if (ZDeltaReal < 0) { if (GhostDirection != 2) { SetMoveDirection(2); } } else { if (GhostDirection != 3) { SetMoveDirection(3); } } 
	} }
