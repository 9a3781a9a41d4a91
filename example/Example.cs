// The program's start: it plays the engine's part.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Example {
	public static void Main() {
		var menu = new GameObject("Menu");
		var manager = menu.AddComponent<ApplicationManager>();
		menu.AddComponent<ShowAds>();
		// Calls Start on each Menu component that declares one, in the order they were added,
		// since the stub engine never calls it itself.
		menu.SendMessage("Start");
		// The stub's GUI.Button returns true only for the label equal to GUI.pressed.
		GUI.pressed = "Heyzap Video";
		menu.SendMessage("OnGUI");
		manager.StartGame();
		foreach (var target in BuildLevel()) target.MachineGunDamage(100);
		// One second covers the 0.5 s detonationDelay each target gets, so anything the hits
		// queued for that delay runs here.
		Time.Advance(1);
		Console.WriteLine("MachineGunImage shows: " + GameObject.Find("MachineGunImage").GetComponent<Image>().enabled);
		manager.Quit();
	}

	public static DamageReceiver[] BuildLevel() {
		new GameObject("MachineGunImage").AddComponent<Image>().enabled = false;
		var explosion = new GameObject("Explosion").transform;
		foreach (var name in new[] { "Shockwave", "Fire" }) new GameObject(name).AddComponent<ParticleEmitter>().transform.parent = explosion;
		var wreck = new GameObject("Wreck").AddComponent<Rigidbody>();
		var targets = new DamageReceiver[2];
		for (int i = 0; i < 2; i++) {
			var target = new GameObject("Target" + i);
			target.AddComponent<Rigidbody>().velocity = new Vector3(0, 0, 3);
			new GameObject("Smoke" + i).AddComponent<ParticleEmitter>().transform.parent = target.transform;
			var receiver = targets[i] = target.AddComponent<DamageReceiver>();
			receiver.explosion = explosion;
			receiver.deadReplacement = wreck;
			receiver.explosionFX = new AudioClip { name = "Explosion", length = 2 };
			receiver.detonationDelay = 0.5f;
		}
		// Started last because its Start counts the DamageReceivers already in the scene; here
		// that count is 2.
		new GameObject("GameLogic").AddComponent<GameLogic>().gameObject.SendMessage("Start");
		return targets;
	}
}
