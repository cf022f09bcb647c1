// Does the engine's part: builds each scene, sends the scripts their messages and plays a frame a typed line.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

string scene = "";
GameObject player = null;

T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

Button NewButton(string name, UnityAction call = null)
{
	var button = Add<Button>(name);
	button.onClick.AddListener(call);
	return button;
}

SceneManager.sceneLoaded = name =>
{
	scene = name;
	int made = GameObject.inPlay.Count;
	var scenes = Add<SceneController>("SceneController");
	if (name == "StartGame")
	{
		Add<ScoreController>("ScoreController").highScoreText = Add<Text>("HighScoreText");
		NewButton("Play", scenes.LoadGameScene);
		NewButton("Exit", scenes.ExitGame);
	}
	else if (name == "Game")
	{
		player = new GameObject("Player");
		var playerCont = player.AddComponent<PlayerController>();
		playerCont.bulletText = Add<Text>("BulletText");
		playerCont.score = Add<Text>("ScoreText");
		playerCont.pauseButton = NewButton("Pause");
		playerCont.pauseMenu = NewButton("PauseMenu");
		playerCont.exitButton = NewButton("Quit");
		playerCont.resumeButton = NewButton("Resume");
		playerCont.enemyDeath = player.AddComponent<AudioSource>();
		var gun = player.AddComponent<GunController>();
		gun.projectile = new GameObject("Projectile");
		gun.projectile.AddComponent<ProjectileController>();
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
		NewButton("Replay", scenes.LoadGameScene);
		NewButton("Menu", scenes.LoadStartGameScene);
	}
	foreach (var o in GameObject.inPlay.Skip(made).ToArray())
		o.SendMessage("Start");
};

var ads = new GameObject("AdManager");
var adManager = ads.AddComponent<AdManager>();
adManager.bannerId = "ca-app-pub-3940256099942544/6300978111";
adManager.interId = "ca-app-pub-3940256099942544/1033173712";
ads.SendMessage("Start");
SceneManager.LoadScene("StartGame");

for (string line; (line = Console.ReadLine()) != null;)
{
	var words = line.Split(' ');
	Time.time += 0.02f;
	Input.leftButtonDown = line == "click";
	Input.touches = words[0] == "touch" ? new[] { new Touch { position = new Vector3(float.Parse(words[1]), float.Parse(words[2]), 0) } } : new Touch[0];
	var enemy = GameObject.inPlay.FirstOrDefault(o => o.CompareTag("Enemy"))?.GetComponent<Collider>();
	if (words[0] == "press")
		GameObject.inPlay.FirstOrDefault(o => o.name == words[1])?.GetComponent<Button>()?.onClick.Invoke();
	else if (line == "caught" && enemy != null)
		player.SendMessage("OnTriggerEnter", enemy);
	else if (line == "hit" && enemy != null)
		GameObject.inPlay.LastOrDefault(o => o.name == "Projectile(Clone)")?.SendMessage("OnTriggerEnter", enemy);
	foreach (var message in new[] { "Update", "LateUpdate" })
		foreach (var o in GameObject.inPlay.ToArray())
			o.SendMessage(message);
	var shown = GameObject.inPlay.SelectMany(o => o.components.OfType<Text>()).Select(text => text.text).ToList();
	if (scene == "Game")
		shown.Add((SceneController.pauseGame ? "paused, " : "") + "facing " + (int)Math.Round(player.transform.rotation.angle) % 360);
	Console.WriteLine(scene + ": " + string.Join(", ", shown));
}
