using System.Collections; using System.Collections.Generic; using UnityEngine; public class MaelstromWarning : MonoBehaviour { public string LevelToLoad = string.Empty;

void Start () {
	
}

// Update is called once per frame
void Update () {
	// A tap or click loads whichever scene is set in LevelToLoad.
	if(Input.GetMouseButtonDown(0)) {
		
		Application.LoadLevel(LevelToLoad);
		
	}
}
}
