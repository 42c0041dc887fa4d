/*
 * Drives the main menu: it applies the saved sound setting to AudioListener and the SoundOn button
 * sprite, shows a native ad when the device reports a network connection, and loads scenes from
 * button clicks or from two Escape presses. Sound state lives in PlayerPrefs, so it carries across
 * sessions, and the play and games buttons each act only once per menu load.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuScripts : MonoBehaviour
{

    //ref to onclick Sounds sprite
    public Sprite OnClickSoundad;

    //ref to offclickd sounds sprite
    public Sprite OffClickSoundad;
    Transform canv_trans;
    int escapeCount;

    bool playgame=true;
    bool OnclickGames=true;
    void Start()
    {
        // A previous scene may have left the game paused, so time is restarted before anything
        // else.
        Time.timeScale = 1;
        // Must be set before AudioClicker, which may call OnClickAudioToggle and look up SoundOn
        // through it.
        canv_trans = this.gameObject.transform;
        AudioClicker();
        SetAudioToggle();


        if (Application.internetReachability == NetworkReachability.NotReachable) {
            Debug.Log("@@@@@Error. Check internet connection!");
        } else {
            Debug.Log("@@@@@internet connection!");
            GameObject.Find("Nativeads").GetComponent<ShowNativeAds>().ShowNative();
        }

    }
    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (GameObject.Find("Menu").transform.GetChild(0).gameObject.activeSelf)
            {

                // Presses count only while the menu's first child is visible; the count is not
                // cleared when it hides, so presses can add up across visits.
                escapeCount++;

                if (escapeCount == 2)
                {

                    UnityEngine.SceneManagement.SceneManager.LoadScene("BallGame");

                    escapeCount = 0;
                }

            }

        }
    }
    public void AudioClicker()
    {

        // A missing key reads as 0, so on first launch the flag becomes 1 and the sound toggle
        // flips once from its default 0 to 1, switching sound on; later launches skip this.
        if (PlayerPrefs.GetInt(BallGameManager.Ball_SoundCliker) == 1)
        {
            PlayerPrefs.SetInt(BallGameManager.Ball_SoundCliker, 1);
        }
        else if (PlayerPrefs.GetInt(BallGameManager.Ball_SoundCliker) == 0)
        {

            PlayerPrefs.SetInt(BallGameManager.Ball_SoundCliker, 1);
            OnClickAudioToggle();


        }

        PlayerPrefs.Save();

    }
    public void SetAudioToggle()
    {
        if (PlayerPrefs.GetInt(BallGameManager.Ball_AUDIO_TOGGLE) == 1)

        {

            //set Audio Source volume on
            AudioListener.volume = 1;
            canv_trans.Find("SoundOn").GetComponent<Image>().sprite = OnClickSoundad;

        }
        else
        {
            //set Audio Source volume off
            AudioListener.volume = 0;
            canv_trans.Find("SoundOn").GetComponent<Image>().sprite = OffClickSoundad;
        }
    }


    public void OnClickAudioToggle()
    {
        if (PlayerPrefs.GetInt(BallGameManager.Ball_AUDIO_TOGGLE) == 1)
        {
            //set Audio Source volume off
            AudioListener.volume = 0;

            PlayerPrefs.SetInt(BallGameManager.Ball_AUDIO_TOGGLE, 0);
            canv_trans.Find("SoundOn").GetComponent<Image>().sprite = OffClickSoundad;
        }
        else if (PlayerPrefs.GetInt(BallGameManager.Ball_AUDIO_TOGGLE) == 0)
        {
            //set Audio Source volume on
            AudioListener.volume = 1;

            PlayerPrefs.SetInt(BallGameManager.Ball_AUDIO_TOGGLE, 1);
            canv_trans.Find("SoundOn").GetComponent<Image>().sprite = OnClickSoundad;
        }
        PlayerPrefs.Save();
    }



    public void OnPlayClick() {
        // Guards against repeated taps starting the interstitial and the scene load twice before
        // the scene changes.
        if (playgame)
        {
            GameObject.Find("GameManager").GetComponent<Ball_Ads>().ShowInterstitial();

            UnityEngine.SceneManagement.SceneManager.LoadScene("BallPlay");
            playgame = false;
        }

    }



    public void OnClickRAteus() {
       
        Application.OpenURL("market://details?id=" + BallGameManager.GameRateUS);
    }

    public void OnClickGames() {

        if (OnclickGames ==true)

        {
           
            GameObject.Find("Nativeads").GetComponent<ShowNativeAds>().ExitGame_Native();
            UnityEngine.SceneManagement.SceneManager.LoadScene("BallGame");

            OnclickGames = false;
        }

    }

}
