/*
 * Keeps the score, adding 100 per collected ball and 1000 per eaten ghost, and shows it each
 * frame.
 */
using System.Collections; using System.Collections.Generic; using UnityEngine; public class ScoreController : MonoBehaviour {

public GUIText ScoreView;

private int _score;   private int _highScore;  private static ScoreController _instance;public static ScoreController Instance {
		get { return _instance; }
	}
	
	void Awake () { _instance = this; }
	
	void OnEnable () { PointCollector.OnBallCollected += HandleBallCollected; GhostController.OnEaten += HandleOnEaten; } 
	
	void HandleOnEaten()  { _score += 1000; } 
	
	void OnDisable () { PointCollector.OnBallCollected -= HandleBallCollected;	GhostController.OnEaten -= HandleOnEaten; }
	
	/// <summary>
	/// The saved high score is replaced only when this run beat the value read in Start; the last
	/// score is saved every time.
	/// </summary>
	public void PlayerDied() { if(_score > _highScore) { PlayerPrefs.SetInt("HIGHSCORE",_score); }
		
		PlayerPrefs.SetInt("LASTSCORE",_score);	}
	
	private void HandleBallCollected() { _score += 100; } void Start () { _score = 0; _highScore = PlayerPrefs.GetInt("HIGHSCORE"); }
	
	void Update () { ScoreView.text = _score.ToString(); }
}
