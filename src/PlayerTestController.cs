/*
 * Steers the player from input axes when isController is set, and publishes X and Z each frame in
 * static fields the ghosts chase.
 */
using System.Collections; using System.Collections.Generic; using UnityEngine; public class PlayerTestController : MonoBehaviour {

public CharacterController Character; public float SPEED = 1.25f;public static float XPos;public static float ZPos;public bool isController;


void Start () {
	
}

// Update is called once per frame
void Update () { if(isController) {if (Input.GetAxis("Horizontal") > 0) {transform.localEulerAngles = new Vector3(0,transform.localEulerAngles.y + 3,0);} 
	else if (Input.GetAxis("Horizontal") < 0) {transform.localEulerAngles = new Vector3(0,transform.localEulerAngles.y - 3,0);} 
	else {}
	// Turning is 3 degrees per frame; only positive vertical input moves, forward only.
	if (Input.GetAxis("Vertical") > 0) { Character.Move(transform.forward * SPEED);  } } 
		XPos = transform.position.x; ZPos = transform.position.z;
	}
}
