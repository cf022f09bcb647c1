/*
 * Holds the round score and the best score as statics, with the best kept under the PlayerPrefs
 * key "Score". SaveGame writes only when counter beats highScore, and Start reloads it.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreController : MonoBehaviour
{
	public static int counter;
	public static int highScore;
	public Text highScoreText;

	// Use this for initialization
	public void Start () {
			LoadGame ();
			highScoreText.text = "High Score : " + highScore.ToString ();
	}

	public static void SaveGame(){
		if (counter > highScore) {
			highScore = counter;
			PlayerPrefs.SetInt ("Score", counter);
		}
	}

	public static void LoadGame(){
			highScore = PlayerPrefs.GetInt ("Score");
	}
}
