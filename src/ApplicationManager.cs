/*
 * Shows a video ad on start, shows an interstitial before loading the level scene, and quits the
 * application when Quit is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using AppAdvisory.Ads;

public class ApplicationManager : MonoBehaviour 
{

    void Start()
    {
        AdsManager.instance.ShowVideoAds();
    }
    public void Quit()
    {
        exit();
    }

    public void StartGame()
    {
        AdsManager.instance.ShowInterstitial();
        SceneManager.LoadScene("LevelScreen1");
    }

    void exit()
    {
        Application.Quit();
    }

}
