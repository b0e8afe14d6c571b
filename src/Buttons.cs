/*
 * Drives the menu and in-game UI. Start applies the saved sound setting, loads the saved counters
 * and shows a checkpoint note for six seconds. Update handles Escape, recomputes the ranking and
 * refreshes the stat labels every frame. Button methods toggle panels, pause by setting
 * Time.timeScale to 0 and resume at 2, and switch scenes between "Main" and "1".
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Buttons : MonoBehaviour {

	public GameObject soundOff, soundOn, buyPanel,gameplay, startPanel, pausedPanel, quit, startOverPanel, iconPanel;
	public Player player;
	public Text deathText, jumpText, levelText, better;
	private int levelCount, deathCount, jumpCount, counter;
	public Text checkpoint1;
	int betterthan;
	
	// Use this for initialization
	void Start () {

		// A "Sound" value of 1 means muted, and AudioListener.volume silences all audio at once.
		if(PlayerPrefs.GetInt("Sound") == 1)
		{
			soundOff.SetActive(true);
			soundOn.SetActive(false);
			AudioListener.volume = 0;
		}
		else
		{
			soundOff.SetActive(false);
			soundOn.SetActive(true);
			AudioListener.volume = 1;
		}
		// The first Update overwrites this unless deathCount falls outside 0 to 5000.
		betterthan = Random.Range(53, 96);
		
		if (PlayerPrefs.HasKey("Counter"))
		{
			counter = PlayerPrefs.GetInt("Counter");
		}
		if (PlayerPrefs.HasKey("Deaths"))
		{
			deathCount = PlayerPrefs.GetInt("Deaths");
		}
		if (PlayerPrefs.HasKey("Jumps"))
		{
			jumpCount = PlayerPrefs.GetInt("Jumps");
		}
		if (PlayerPrefs.HasKey("Levels"))
		{
			levelCount = PlayerPrefs.GetInt ("Levels");
		}
		// A note appears only when the saved level is exactly a multiple of five from 5 to 40, and
		// it names the next checkpoint. For example, 15 shows level 20. Other values leave the
		// label's scene text.
		if(PlayerPrefs.GetInt("Levels") == 10)
		{
			checkpoint1.text = "Checkpoint on level 15";
		}
		else if(PlayerPrefs.GetInt("Levels") == 15)
		{
			checkpoint1.text = "Checkpoint on level 20";
		}
		else if(PlayerPrefs.GetInt("Levels") == 20)
		{
			checkpoint1.text = "Checkpoint on level 25";
		}
		else if(PlayerPrefs.GetInt("Levels") == 25)
		{
			checkpoint1.text = "Checkpoint on level 30";
		}
		else if(PlayerPrefs.GetInt("Levels") == 30)
		{
			checkpoint1.text = "Checkpoint on level 35";
		}
		else if(PlayerPrefs.GetInt("Levels") == 35)
		{
			checkpoint1.text = "Checkpoint on level 40";
		}
		else if(PlayerPrefs.GetInt("Levels") == 40)
		{
			checkpoint1.text = "Final Checkpoint ! ";
		}
		else if(PlayerPrefs.GetInt("Levels") == 5)
		{
			checkpoint1.text = "Checkpoint on level 10";
		}
		StartCoroutine (checkpoint ());
	}
	
	// Update is called once per frame
	void Update () {

		// Fewer attempts give a higher percentage. For example, 120 attempts falls in the 100 to
		// 149 band and shows 61%.
		if (deathCount >= 0 && deathCount <= 39) {
			betterthan = 97;
		} else if (deathCount >= 40 && deathCount <= 69) {
			betterthan = 88;
		} else if (deathCount >= 70 && deathCount <= 99) {
			betterthan = 74;
		} else if (deathCount >= 100 && deathCount <= 149) {
			betterthan = 61;
		} else if (deathCount >= 150 && deathCount <= 219) {
			betterthan = 57;
		} else if (deathCount >= 220 && deathCount <= 289) {
			betterthan = 42;
		} else if (deathCount >= 290 && deathCount <= 5000) {
			betterthan = 13;
		}
		
		if (Application.loadedLevelName == "1") 
		{
			// Escape toggles between gameplay and the paused panel, but unlike Pause and UnPause
			// it leaves the player component enabled.
			if (Input.GetKeyDown (KeyCode.Escape)) {
				if(gameplay.activeSelf)
				{
					pausedPanel.SetActive(true);
					gameplay.SetActive(false);
					Time.timeScale = 0;
				}
				else if (!gameplay.activeSelf && Input.GetKeyDown(KeyCode.Escape))
				{
					pausedPanel.SetActive(false);
					gameplay.SetActive(true);
					Time.timeScale = 2;
				}
			}
		}
		if (Application.loadedLevelName == "Main") {
			// In the main menu, Escape toggles the quit panel instead.
			if (Input.GetKeyDown (KeyCode.Escape)) {
				if (gameplay.activeSelf) {
					gameplay.SetActive (false);
					quit.SetActive (true);
				} else if (!gameplay.activeSelf) {
					gameplay.SetActive (true);
					quit.SetActive (false);
				}
			}
		}
		// This is re-read every frame because BackGroundMusic keeps updating the saved minutes.
		counter = PlayerPrefs.GetInt ("Counter");
		jumpText.text = "Jumps: " + jumpCount;
		deathText.text = "Attempts: " + deathCount;
		levelText.text = "Time Played: " + counter + " min";
		better.text = "You did better than: " + betterthan + "% of people ";
	}
	
	public void Buy()
	{
		if(buyPanel.activeSelf)
		{
			buyPanel.SetActive(false);
		}
		else
		{
			buyPanel.SetActive(true);
		}
	}
	
	public void Sound()
	{
		if(soundOn.activeSelf)
		{
			// Saving the choice lets Start restore it on the next scene load.
			PlayerPrefs.SetInt("Sound", 1);
			soundOn.SetActive(false);
			soundOff.SetActive(true);
			AudioListener.volume = 0;
		}
		else
		{
			PlayerPrefs.SetInt("Sound", 0);
			soundOff.SetActive(false);
			soundOn.SetActive(true);
			AudioListener.volume = 1;
		}
		
	}
	public void Icon()
	{
		if(iconPanel.activeSelf)
		{
			iconPanel.SetActive(false);
			startPanel.SetActive(true);
		}
		else 
		{
			iconPanel.SetActive (true);
			startPanel.SetActive (false);
		}
	}
	public void BackQuit()
	{
		gameplay.SetActive(true);
		quit.SetActive (false);
	}
	public void Quit()
	{
		Application.Quit();
	}
	
	public void Pause()
	{
		pausedPanel.SetActive(true);
		gameplay.SetActive(false);
		player.enabled = false;
		
		// A time scale of 0 freezes scaled time, physics and WaitForSeconds coroutines until
		// UnPause.
		Time.timeScale = 0;
	}

	public void UnPause()
	{
		pausedPanel.SetActive(false);
		gameplay.SetActive(true);
		player.enabled = true;
		
		// Play resumes at twice normal speed, not at 1.
		Time.timeScale = 2;
	}

	public void MainMenu()
	{
		Application.LoadLevel("Main");
		// Resetting the scale keeps the menu from being left frozen or doubled.
		Time.timeScale = 1;
	}
	
	public void StartOver()
	{
		// This erases every preference, including sound, ad and character choices. The counters
		// held in this instance keep their values until the scene reloads.
		PlayerPrefs.DeleteAll();
		startOverPanel.SetActive(false);
		gameplay.SetActive(true);
	}
	
	public void DontStartOver()
	{
		startOverPanel.SetActive(false);
		gameplay.SetActive(true);
	}
	
	public void Play()
	{
		Application.LoadLevel ("1");
	}
	IEnumerator checkpoint()
	{
		// WaitForSeconds uses scaled time, so a pause delays the clearing.
		yield return new WaitForSeconds (6);
		checkpoint1.text = string.Empty;
	}
	
	public void DeletePrefs()
	{
		// This only opens the confirmation panel; StartOver does the deletion.
		startOverPanel.SetActive(true);
		gameplay.SetActive(false);
	}
	
	
}
