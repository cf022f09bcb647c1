// Does the engine's part: builds the scenes, sends the scripts their messages and plays a frame a line.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

string scene = "";
GameObject player = null;

// Each call makes a new GameObject, which joins GameObject.inPlay through its constructor, with
// one component of type T.
T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

// LoadScene has already dropped every object not marked kept; this rebuilds the named scene, and
// any name other than StartGame or Game gets the score screen.
SceneManager.sceneLoaded = name =>
{
	scene = name;
	var scenes = Add<SceneController>("SceneController");
	if (name == "StartGame")
	{
		Add<ScoreController>("ScoreController").highScoreText = Add<Text>("HighScoreText");
		Add<Button>("Play").onClick.AddListener(scenes.LoadGameScene);
		Add<Button>("Exit").onClick.AddListener(scenes.ExitGame);
	}
	else if (name == "Game")
	{
		player = new GameObject("Player");
		var playerCont = player.AddComponent<PlayerController>();
		playerCont.bulletText = Add<Text>("BulletText");
		playerCont.score = Add<Text>("ScoreText");
		playerCont.pauseButton = Add<Button>("Pause");
		playerCont.pauseMenu = Add<Button>("PauseMenu");
		playerCont.exitButton = Add<Button>("Quit");
		playerCont.resumeButton = Add<Button>("Resume");
		playerCont.enemyDeath = player.AddComponent<AudioSource>();
		var gun = player.AddComponent<GunController>();
		gun.projectile = new GameObject("Projectile");
		gun.projectile.AddComponent<ProjectileController>();
		// The template leaves the list so it gets no Start or Update; clones made by Instantiate
		// join the list again through the GameObject constructor.
		GameObject.inPlay.Remove(gun.projectile);
		gun.shootSound = player.AddComponent<AudioSource>();
		for (int i = 0; i < 3; i++)
			new GameObject("Enemy") { tag = "Enemy" }.AddComponent<Collider>();
	}
	else
	{
		var score = Add<Score>("Score");
		score.highScore = Add<Text>("HighScoreText");
		score.score = Add<Text>("ScoreText");
		Add<Button>("Replay").onClick.AddListener(scenes.LoadGameScene);
		Add<Button>("Menu").onClick.AddListener(scenes.LoadStartGameScene);
	}
	foreach (var o in GameObject.inPlay.Where(o => !o.kept).ToArray())
		o.SendMessage("Start");
};

var adManager = Add<AdManager>("AdManager");
adManager.bannerId = "sample-banner-id";
adManager.interId = "sample-interstitial-id";
// Start goes out before the first LoadScene, which clears every object not marked kept by then.
adManager.gameObject.SendMessage("Start");
SceneManager.LoadScene("StartGame");

for (string line; (line = Console.ReadLine()) != null;)
{
	var words = line.Split(' ');
	// Each input line is one frame of 0.02 seconds, empty lines included.
	Time.time += 0.02f;
	Input.leftButtonDown = line == "click";
	// A line "touch 20 0" gives one touch at screen point (20, 0); any other line leaves no
	// touches.
	Input.touches = words[0] == "touch" ? new[] { new Touch { position = new Vector3(float.Parse(words[1]), float.Parse(words[2]), 0) } } : [];
	var enemy = GameObject.inPlay.FirstOrDefault(o => o.CompareTag("Enemy"))?.GetComponent<Collider>();
	// "press Play" invokes the listeners of the first Button on an object named Play; "hit" sends
	// the trigger to the newest projectile clone.
	if (words[0] == "press")
		GameObject.inPlay.FirstOrDefault(o => o.name == words[1])?.GetComponent<Button>()?.onClick.Invoke();
	else if (line == "caught" && enemy != null)
		player.SendMessage("OnTriggerEnter", enemy);
	else if (line == "hit" && enemy != null)
		GameObject.inPlay.LastOrDefault(o => o.name == "Projectile(Clone)")?.SendMessage("OnTriggerEnter", enemy);
	// Each message goes out over a fresh copy of the list, so objects destroyed or made during the
	// pass don't break the loop.
	foreach (var message in new[] { "Update", "LateUpdate" })
		foreach (var o in GameObject.inPlay.ToArray())
			o.SendMessage(message);
	var shown = GameObject.inPlay.SelectMany(o => o.components.OfType<Text>()).Select(text => text.text).ToList();
	if (scene == "Game")
		shown.Add((SceneController.pauseGame ? "paused, " : "") + "facing " + Math.Round(player.transform.rotation.angle) % 360);
	Console.WriteLine(scene + ": " + string.Join(", ", shown));
}
