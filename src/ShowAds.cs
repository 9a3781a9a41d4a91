/*
 * Shows a test screen with four buttons that display Chartboost and Heyzap ads. Start caches
 * Chartboost content, starts Heyzap and fetches a video, so OnGUI's buttons can show them later.
 */
using UnityEngine;
using ChartboostSDK;

public class ShowAds : MonoBehaviour {
	//独自決めた変数
	float native_width = 1280f;
	float native_height = 800f;
	// Use this for initialization
	void Start () {
		// Chartboost のstart関数を自動起動時に配置しても作動しないのでここに置いてみる。
		Chartboost.cacheInterstitial(CBLocation.Default);
		// MoreApps
		Chartboost.cacheMoreApps(CBLocation.Default);
		//HeyZap の初期化と起動
		HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
		HZVideoAd.fetch("default");
	}
	void OnGUI() {
		//画面サイズ保険
		float screen_ratio_w = Screen.width / native_width;
		float screen_ratio_h = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, 
			new Vector3 (screen_ratio_w, screen_ratio_h, 1));
		//ボタンで広告を出すための準備
		if(GUI.Button(new Rect(200, 200, 200, 200),"Chartboost Ads"))
		{
			Chartboost.showInterstitial (CBLocation.Default);
		}//Chartboost Button
		if(GUI.Button(new Rect(200, 400, 200, 200),"Chartboost MoreAps"))
		{
			Chartboost.showMoreApps (CBLocation.Default);
		}// Morea Ap Button
		if(GUI.Button(new Rect(400, 200, 200, 200),"Heyzap Ads"))
		{
			HZInterstitialAd.show("default");
		}//Heyzap Ads
		if (GUI.Button (new Rect (400, 400, 200, 200), "Heyzap Video")) {
			// The button does nothing until the video fetched in Start has arrived.
			if (HZVideoAd.isAvailable ("default")) {
				HZVideoAd.show ("default");
			}//isAvaliable
		}//Heyzap Video
	}//OnGUI

}//ShowAds
