/*
 * Pause menu actions: resuming restarts time and swaps the canvases back, while leaving clears the
 * static score totals, which survive scene loads, before opening Menu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class uiPause : MonoBehaviour
{
    public void REsume()
    {
        Time.timeScale = 1;
      

        GameObject.Find("All_UI").transform.Find("Canvas").gameObject.SetActive(true);
        GameObject.Find("UIPause").transform.Find("Canvas").gameObject.SetActive(false);
    }


    public void Backtomm()
    {
        Time.timeScale = 1;

        ScoreColletion.Balls_Score = 0;

        ScoreColletion.reverseScore = 0;


        SceneManager.LoadScene("Menu");
    }

}
