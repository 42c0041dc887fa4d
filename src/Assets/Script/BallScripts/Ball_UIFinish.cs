/*
 * Runs the end-of-game panel. When enabled, it checks the BallGameOver flags: after a game over it
 * may show a Unity video ad, and after a finished level it triggers the Game_ADS component and
 * advances saved progress. The buttons reload BallPlay or go to Menu. Each button first resets
 * time scale and the ScoreColletion statics, and a one-shot flag makes it act only once.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class Ball_UIFinish : MonoBehaviour
{
    /// <summary>
    /// Static, so it survives scene loads and alternates between 1 and 2; a show is only tried on
    /// odd-numbered calls to ShowUnityVidAd, such as the 1st and the 3rd.
    /// </summary>
    private static int videoAdsCount = 1;

    Transform canvTrans;
    string strGameResult, strReason4GameOver, strGreeting;
    bool repl_btn = true;
    bool check_nextLvl = true;
    bool check_mm = true;
    void Start()
    {
         Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID",false);
    }

    void OnEnable()
    {
        // Game over is checked first, so it wins if both flags are set.
        if (BallGameOver.isGameOver == true)
        {
          
            ShowUnityVidAd();
        }
        else if (BallGameOver.isLevelFinish == true)
        {
          
            GameObject.Find("Game_ADS").GetComponent<Ball_Ads>().GamePlay_Ads();

            int totalLVLInGame = BallGameManager.TOTAL_LEVEL;
            strGameResult = "Level Complete";
            // At the final level nothing advances.
            if (Ball_Loader.BallsCurrentLevel == BallGameManager.TOTAL_LEVEL)
            { }
            else
            {
                

                SetNextLevel();
            }
        }
        else
        {
            
            strGameResult = string.Empty;
            strGreeting = string.Empty;
        }
    }


    public void ScoreADDed()
    {
    }
    void SetNextLevel()
    {


        print(Ball_Loader.BallsCurrentLevel + " == " + Ball_Loader.BallsMaxLevel);
        // The unlock only grows when the highest unlocked level is being played. With current 4
        // and max 4, both become 5; with current 2 and max 5, max stays 5 and current becomes 3.
        if (Ball_Loader.BallsCurrentLevel == Ball_Loader.BallsMaxLevel)
        {

            print(Ball_Loader.BallsCurrentLevel + " < " + BallGameManager.TOTAL_LEVEL);
            if (Ball_Loader.BallsCurrentLevel < BallGameManager.TOTAL_LEVEL)
            {
                Ball_Loader.BallsMaxLevel = Ball_Loader.BallsMaxLevel + 1;
                PlayerPrefs.SetInt(BallGameManager.BallGame_MAX_LEVEL, Ball_Loader.BallsMaxLevel);
                PlayerPrefs.Save();
            }
        }

        // Capped at TOTAL_LEVEL, so the current level never exceeds 20.
        if (Ball_Loader.BallsCurrentLevel < BallGameManager.TOTAL_LEVEL)
        {
            Ball_Loader.BallsCurrentLevel = Ball_Loader.BallsCurrentLevel + 1;
            PlayerPrefs.SetInt(BallGameManager.BallGame_CURR_LEVEL, Ball_Loader.BallsCurrentLevel);
        }
        PlayerPrefs.Save();
    }
    public void OnClickReplayBtn()
    {
        if (repl_btn == true)
        {
            Time.timeScale = 1;
            print("ReplayClicked");
            // Calls ExitGame_Native on the component under child 0, then its child at index 7, of
            // All_UI before the scene reloads.
            GameObject.Find("All_UI").transform.GetChild(0).transform.GetChild(7).GetComponent<ShowNativeAds>().ExitGame_Native();
          
            ScoreColletion.Balls_Score = 0;
            ScoreColletion.reverseScore = 0;
            SceneManager.LoadScene("BallPlay");
            // Set after the first click, so later clicks on this panel do nothing.
            repl_btn = false;
        }
    }
    public void OnClickNextLvl()
    {
        if (check_nextLvl == true)
        {
            StartCoroutine(Nextlvlwait());
            // WaitForSeconds counts scaled time, so the one-second delay only elapses while
            // Time.timeScale is above zero; the scale is set to 1 only after the wait.
            check_nextLvl = false;
        }

    }
    IEnumerator Nextlvlwait()
    {
        yield return new WaitForSeconds(1.0f);
        Time.timeScale = 1;
        ScoreColletion.Balls_Score = 0;
        ScoreColletion.reverseScore = 0;
        SceneManager.LoadScene("BallPlay");
        
    }
    public void OnClickMainMenu()
    {
        if (check_mm == true)
        {
            Time.timeScale = 1;
            ScoreColletion.Balls_Score = 0;
            ScoreColletion.reverseScore = 0;
            ShowUnityVidAd();
            GameObject.Find("All_UI").transform.GetChild(0).transform.GetChild(7).GetComponent<ShowNativeAds>().ExitGame_Native();
            SceneManager.LoadScene("Menu");
            check_mm = false;
        }
    }

    public void ShowUnityVidAd()
    {
        if (videoAdsCount == 1)
        {
            videoAdsCount = 2;
            // When no ad is ready the counter has still flipped, so this turn passes without an
            // ad.
            if (Advertisement.IsReady())
            {
                Advertisement.Show();
            }
        }
        else if (videoAdsCount == 2)
        {
           videoAdsCount = 1;
        }
    }
}
