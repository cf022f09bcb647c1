/*
 * Runs one round for the player. Start resets the shared bullets, score and pause flags, wires the
 * pause, resume and exit buttons and shows an interstitial. Update turns the player toward the
 * first touch and refreshes the ammo and score labels. Touching an Enemy ends the round.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

public class PlayerController : MonoBehaviour {

	Camera mainCamera;

	//Bullets
	public static int bullets;
	public Text bulletText;
	
	//Score
	public Text score;
	ScoreController scoreCont;

	//Pause
	public Button pauseButton;
	public Button pauseMenu;
	public Button exitButton;
	public Button resumeButton;
	public AudioSource enemyDeath;

	void Start () {
		bullets = 25; 
		SceneController.stopGame = false;
		SceneController.pauseGame = false;
		mainCamera=Camera.main;
		ScoreController.counter = 0;
		bullets = 25;
		bulletText.text = bullets.ToString ();
		score.text = "0";

		Button btn = pauseButton.GetComponent<Button> ();
		btn.onClick.AddListener (PauseGame);

		pauseMenu.gameObject.SetActive (false);

		Button exitBut = exitButton.GetComponent<Button> ();
		exitBut.onClick.AddListener (ExitPlayMode);

		Button resumeBut = resumeButton.GetComponent<Button> ();
		resumeBut.onClick.AddListener (PauseGame);

		AdManager.Instance.AddLoader ();
		AdManager.Instance.ShowInterstitial ();
	}
	
	void OnTriggerEnter (Collider enemy){
		// The high score is saved before the load, so the next scene already sees the updated
		// ScoreController.highScore.
		if (enemy.gameObject.CompareTag ("Enemy")) {
			enemyDeath.Play ();
			SceneController.stopGame = true;
			ScoreController.SaveGame ();
			AdManager.Instance.ShowBanner ();
			SceneManager.LoadScene ("GameOver");
		}
	}
	
	void Update () {
		if (Input.touchCount > 0 && !SceneController.pauseGame)
		{
			Ray ray = mainCamera.ScreenPointToRay(Input.GetTouch(0).position);
			// Intersects the touch ray with the plane y = 0, then keeps the player's own height so
			// LookAt only turns it about the vertical axis.
			Plane playerPlane = new Plane(Vector3.up, Vector3.zero);

			float hitDist = 0.0f;

			if(playerPlane.Raycast(ray, out hitDist))
			{
				Vector3 targetPoint = ray.GetPoint(hitDist);
				Vector3 target = new Vector3(targetPoint.x, transform.position.y, targetPoint.z);
				transform.LookAt(target);
			}
		}

		bulletText.text = bullets.ToString ();
		score.text = ScoreController.counter.ToString ();
	}

	/// <summary>
	/// Both the pause and the resume buttons call this; each click flips pauseGame and the menu's
	/// visibility together.
	/// </summary>
	void PauseGame(){
		if (SceneController.pauseGame) {
			pauseMenu.gameObject.SetActive (false);
			SceneController.pauseGame = false;
		} else {
			pauseMenu.gameObject.SetActive (true);
			SceneController.pauseGame = true;
		}
	}

	void ExitPlayMode(){
		AdManager.Instance.ShowBanner ();
		SceneManager.LoadScene ("StartGame");
	}
}
