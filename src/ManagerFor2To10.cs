/*
 * Drives a level's buttons: time starts frozen, pause freezes it again, resume and okbtn restart
 * it, and Home, Next and Restart show loading, start an async scene load and call an AdsManager
 * method.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
using UnityEngine.Advertisements;

public class ManagerFor2To10 : MonoBehaviour
{

	public GameObject loading;
	public GameObject pauseP;
	public GameObject ens;
	

	void Start()
	{
		// Gameplay stays halted from the first frame until okbtn or resume sets the scale back to
		// 1.
		Time.timeScale = 0f;
		
	}
	private void Update()
	{
		

	}

	public void Home()
	{
		loading.SetActive(true);
		SceneManager.LoadSceneAsync("MainMenu");
		AdsManager.Instance.ShowInterstitial();
	}
	public void Next(string str)
	{
		loading.SetActive(true);
		SceneManager.LoadSceneAsync(str);
		AdsManager.Instance.CompleteAd_Unity_Admob_Applovin_StartAppIntertitial();
	}
	public void Restart(string curr)
	{
		loading.SetActive(true);
		SceneManager.LoadSceneAsync(curr);
		AdsManager.Instance.FailAd_Heyzapp_Admob_Unity_Applovin_Startapp();
	}
	
	public void pause()
	{
		Time.timeScale = 0f;
		pauseP.SetActive(true);
		AdsManager.Instance.PauseAd_Unity_Heyzapp_admob_applovin_Startapp();
	}

	public void resume()
	{
		Time.timeScale = 1f;
		pauseP.SetActive(false);
	}
	/// <summary>
	/// Hides ens and restarts time, which Start left at zero.
	/// </summary>
	public void okbtn()
    {
		Time.timeScale = 1f;
		ens.SetActive(false);
	}
}
