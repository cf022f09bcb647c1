/*
 * Scene-switch button handlers: entering Game removes banners, while GameOver and StartGame show
 * one first. Its static pauseGame and stopGame flags are shared with the player and gun scripts.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneController : MonoBehaviour
{
	public static bool stopGame = false;
	public static bool pauseGame = false;
	public AudioSource click;

	public void LoadGameScene()
	{
		AdManager.Instance.RemoveBanner ();
		SceneManager.LoadScene("Game");
	}

	public void LoadGameOverScene()
	{
		AdManager.Instance.ShowBanner ();
		SceneManager.LoadScene("GameOver");
	}

	public void LoadStartGameScene(){
		AdManager.Instance.ShowBanner ();
		SceneManager.LoadScene ("StartGame");
	}

	public void ExitGame()
	{
		Application.Quit();
	}
}
