/*
 * Drives the main menu by showing and hiding the menu buttons, quit dialog, help, level and shop
 * panels. On Awake it applies the saved SOUND preference (default 1, meaning on) to the global
 * AudioListener pause flag and to the sound button's sprite. The static Quite flag gates the
 * Escape-key quit toggle: opening help or the level panel clears it, and Start and dismissing help
 * set it back.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenu : MonoBehaviour
{

	public GameObject quitDialog;

	public GameObject menuButtons;

	private bool sowQuit = false;

	private AsyncOperation AsyBar;

    public Sprite SoundOff;


    public Sprite SoundOn;

    public GameObject help;

    public GameObject shop;

    public GameObject LevelBUttons;

    private Slider sliderbar;

    /// <summary>
    /// Static, so it is shared by every instance and survives scene changes; while true, Escape
    /// toggles the quit dialog.
    /// </summary>
    public static bool Quite = true;

	void Awake()
	{
        
        if (PlayerPrefs.GetInt("SOUND", 1) == 0)
        {
            AudioListener.pause = true;
            menuButtons.transform.FindChild("sound").GetComponent<Image>().sprite = SoundOff;
            
        }
        else
        {
            AudioListener.pause = false;
            menuButtons.transform.FindChild("sound").GetComponent<Image>().sprite = SoundOn;
        }

        if (PlayerPrefs.GetInt("SOUND", 1) == 0)
        {
            AudioListener.pause = true;

        }
        else
        {
            AudioListener.pause = false;
        }
		
	}

    /// <summary>
    /// Reapplies the saved sound setting to the listener pause flag, so audio follows PlayerPrefs
    /// rather than whatever state the pause left.
    /// </summary>
    void OnApplicationPause()
    {
        if (PlayerPrefs.GetInt("SOUND", 1) == 0)
        {
            AudioListener.pause = true;

        }
        else
        {
            AudioListener.pause = false;

        }
    }


	void Start()
	{
        sliderbar = GetComponent<Slider>();
        // Time.timeScale is global and persists across scene loads, so a 0 left by a frozen level
        // (level_2_enimes sets one) would otherwise stop the menu.
        Time.timeScale = 1;
        Quite=true;
	}
	
	void Update()
	{
        if (Input.GetKeyDown(KeyCode.Escape) && Quite)
		{
			// Each Escape press flips sowQuit, alternating between the dialog and the buttons;
			// NoButtonClick resets it to false so the next Escape opens the dialog again.
			sowQuit = !sowQuit;
			if (sowQuit)
			{
				quitDialog.SetActive(true);
				menuButtons.SetActive(false);
			}
			else
			{
				quitDialog.SetActive(false);
				menuButtons.SetActive(true);
			}
			
		}
     if(Input.GetMouseButtonDown(0))
     {
      }
        if (AsyBar != null)
        {
            print(AsyBar);
        }


        // Any left click while help is showing dismisses it, restores the menu buttons and
        // re-enables the Escape toggle.
        if (Input.GetMouseButtonDown(0))
        {
            if (help.activeSelf)
            {
                help.SetActive(false);
                menuButtons.SetActive(true);
                Quite = true;
            }

        }

    }

    public void HelpButtonClick()
    {
        help.SetActive(true);
        menuButtons.SetActive(false);
        Quite = false;
    }

    public void PlayButtonClick()
    {
        LevelBUttons.SetActive(true);
        menuButtons.SetActive(false);
        Quite = false;
    }

    public void MoreButtonClick()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample%20Studio&hl=en");
    }

	public void YesButtonClick()
	{

		Application.Quit ();
	}

	public void NoButtonClick()
	{
		sowQuit = false;
		quitDialog.SetActive (false);
		menuButtons.SetActive (true);

	}

	public void SoundButtonClick()
	{
		// An absent key reads as 1, so the first press stores 0, pauses audio and shows the off
		// sprite.
		if (PlayerPrefs.GetInt("SOUND", 1) == 1)
		{
			PlayerPrefs.SetInt("SOUND", 0);
            AudioListener.pause = true;
            menuButtons.transform.FindChild("sound").GetComponent<Image>().sprite = SoundOff;

		}
		else
		{
			PlayerPrefs.SetInt("SOUND", 1);
			AudioListener.pause = false;
            menuButtons.transform.FindChild("sound").GetComponent<Image>().sprite = SoundOn;		
	
        }
	}

	public void RateUS()
	{
        Application.OpenURL("market://details?id=ccom.games.commando.sniper.war");
	}

    public void ShareURL()
    {
        
    }

    public void backtomenu()
    {
        menuButtons.SetActive(true);
        shop.SetActive(false);
    }


}
