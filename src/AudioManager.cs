/*
 * Holds the most recently awakened instance in a static field; PlayBeacon plays BeaconClip once
 * through Source, both wired by the scene.
 */
using System.Collections; using System.Collections.Generic; using UnityEngine; public class AudioManager : MonoBehaviour { private static AudioManager _instance; public static AudioManager Instance { get { return _instance; } }

public AudioSource Source; public AudioClip BeaconClip;

void Awake () { _instance = this; }

public void PlayBeacon () { Source.PlayOneShot(BeaconClip); }
}
