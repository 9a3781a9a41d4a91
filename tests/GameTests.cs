/*
 * Two xUnit tests run the game scripts on the stub engine: one captures console output while
 * pressing menu labels and checks the exact sequence of ad, scene-load and quit lines; the other
 * builds the level, damages targets, steps the stub clock and checks detonation timing, effects,
 * the wreck and the marker image.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests {
	[Fact]
	public void MenuShowsAdsStartsAndQuits() {
		var menu = new GameObject("Menu");
		var manager = menu.AddComponent<ApplicationManager>();
		menu.AddComponent<ShowAds>();
		var output = new StringWriter();
		Console.SetOut(output);
		menu.SendMessage("Start");
		// Heyzap Video is pressed twice but the expected text holds one HZVideoAd.show, since the
		// stub's show clears the tag that isAvailable compares.
		foreach (var label in new[] { "Chartboost Ads", "Chartboost MoreAps", "Heyzap Ads", "Heyzap Video", "Heyzap Video" }) {
			GUI.pressed = label;
			menu.SendMessage("OnGUI");
		}
		manager.StartGame();
		manager.Quit();
		Assert.Equal("AdsManager.ShowVideoAds\nChartboost.cacheInterstitial Default\nChartboost.cacheMoreApps Default\nHeyzapAds.start YOUR_HEYZAP_PUBLISHER_ID 0\n" +
			"HZVideoAd.fetch default\nChartboost.showInterstitial Default\nChartboost.showMoreApps Default\nHZInterstitialAd.show default\n" +
			"HZVideoAd.show default\nAdsManager.ShowInterstitial\nSceneManager.LoadScene LevelScreen1\nApplication.Quit\n", output.ToString());
	}

	[Fact]
	public void TargetsDetonateOnceAndTheLastShowsTheMarker() {
		var targets = Example.BuildLevel();
		var smoke = targets[0].GetComponentInChildren<ParticleEmitter>();
		var image = GameObject.Find("MachineGunImage").GetComponent<Image>();
		Time.timeScale = 0.5f;
		for (int hit = 0; hit < 3; hit++) targets[0].MachineGunDamage(60);
		// 0.4 s and then 0.6 s fall on either side of the 0.5 s detonationDelay that BuildLevel
		// sets.
		Time.Advance(0.4f);
		Assert.True(targets[0] && smoke.emit);
		Time.Advance(0.2f);
		// GameLogic counted two receivers, so one detonation leaves the marker image off.
		Assert.False(targets[0] || image.enabled);
		Assert.Equal((-0.15f, 0.1f), (GameObject.Find("Shockwave").transform.position.y, GameObject.Find("Fire").transform.position.y));
		var sound = GameObject.Find("ExplosionFX").GetComponent<AudioSource>();
		Assert.InRange(sound.pitch, 0.375f, 0.5f);
		var wreck = GameObject.Find("Wreck(Clone)");
		Assert.Equal(3, wreck.GetComponent<Rigidbody>().velocity.z);
		Assert.True(smoke && !smoke.emit && smoke.transform.parent == null);
		targets[1].MachineGunDamage(100);
		Time.Advance(4);
		Assert.False(wreck || sound);
		Assert.True(image.enabled);
	}
}
