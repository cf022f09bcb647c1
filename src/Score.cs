/*
 * Fills the result labels from ScoreController's static scores and shows an interstitial if one is
 * ready.
 */
using UnityEngine;
using UnityEngine.UI;

public class Score : MonoBehaviour
{
	public Text highScore;
	public Text score;

	void Start()
	{
			highScore.text = "High Score : " + ScoreController.highScore.ToString();
			score.text = "Score : " + ScoreController.counter.ToString();
			AdManager.Instance.ShowInterstitial ();
	}
}
