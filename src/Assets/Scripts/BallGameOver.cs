/*
 * Ends a level and shows the result panel: touching a "BAll"-tagged collider marks the level
 * finished, hides the player ball and switches on fixed children of the All_UI canvas, while the
 * game-over path first turns the collected score into a completion percentage. The static flags
 * are shared with other scripts and are cleared each time the component is enabled, and Update
 * stops calling the game-over check once either flag is set. UI elements are reached by child
 * index, so the All_UI hierarchy order must stay as it is.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class BallGameOver : MonoBehaviour
{

    public static bool isGameOver = false;
    public static bool isLevelFinish = false;
    public static string strReason4GameOver = null;
    public float tmr = 0;


    GameObject Timertxt;
    Text timeText;


    public bool GameOOrFinish;
    Text BulleTXT;
    public GameObject playerBall;

    void OnEnable()
    {

        print("GAme Object" + this.gameObject.name);
        print("SCore_________" + Ball_Loader.TotalRings[Ball_Loader.BallsCurrentLevel - 1]);
       
       
        // Static fields outlive scene loads, so both flags are reset here; otherwise a replayed
        // level would start already over or finished.
        isGameOver = false;
        isLevelFinish = false;
        GameOOrFinish = false;

       
    }


    void OnTriggerEnter(Collider other)
    {

        if (other.gameObject.tag == "BAll")
        {
            print("Level finish here");
           
            CheckForLevelFinish();

        }
    }



    // Update is called once per frame
    void Update()
    {

        if (!(isGameOver || isLevelFinish))
        {

            Ball_TouchObject();
        }
    }


    public void Ball_TouchObject()
    {

        if (isGameOver)
        {

            // Casting to float first avoids integer division, so 15 of 20 rings gives 75; a level
            // with zero rings yields infinity or NaN instead of an exception.
            float percent = (((float)ScoreColletion.Balls_Score) / Ball_Loader.TotalRings[Ball_Loader.BallsCurrentLevel - 1]) * 100.0f;


            print("SCore In Persantage" + percent + "%");
            print("Score" + (ScoreColletion.Balls_Score));


            strReason4GameOver = percent + "Complete";
            isGameOver = true;
            playerBall.SetActive(false);


            GameObject.Find("All_UI").transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(true);
            GameObject.Find("All_UI").transform.GetChild(0).transform.GetChild(3).gameObject.SetActive(true);
            GameObject.Find("All_UI").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = (int)percent + "% Complete";
            GameObject.Find("All_UI").transform.GetChild(0).transform.GetChild(4).gameObject.SetActive(true);
            GameObject.Find("All_UI").transform.GetChild(0).transform.GetChild(6).gameObject.SetActive(true);
            GameObject.Find("All_UI").transform.GetChild(0).transform.GetChild(7).gameObject.SetActive(true);

            GameObject.Find("All_UI").transform.GetChild(0).transform.GetChild(7).GetComponent<ShowNativeAds>().ShowNative();


            gameoverUI.SetActive(true);

        }

    }

    void checkFor_Rwarded()
    {

    }



    public GameObject gameoverUI;

    void CheckForLevelFinish()
    {

        // Set before the UI changes so the next Update no longer calls Ball_TouchObject.
        isLevelFinish = true;

        LevelFinishPrepareGameOver();

        print("Check___FOR___NO RATE");

    }


    void LevelFinishPrepareGameOver()
    {

        gameoverUI.SetActive(true);
        playerBall.SetActive(false);


        GameObject.Find("All_UI").transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(true);
        GameObject.Find("All_UI").transform.GetChild(0).transform.GetChild(3).gameObject.SetActive(true);
        // Child 5 is shown here where the game-over path shows child 4; the other indices match.
        GameObject.Find("All_UI").transform.GetChild(0).transform.GetChild(5).gameObject.SetActive(true);
        GameObject.Find("All_UI").transform.GetChild(0).transform.GetChild(6).gameObject.SetActive(true);
        GameObject.Find("All_UI").transform.GetChild(0).transform.GetChild(7).gameObject.SetActive(true);

        GameObject.Find("All_UI").transform.GetChild(0).transform.GetChild(7).GetComponent<ShowNativeAds>().ShowNative();


    }


    IEnumerator WaittoLevle_Finish() {

        // WaitForSeconds uses scaled time, so with Time.timeScale at 0 this never resumes.
        yield return new WaitForSeconds(1);
        gameoverUI.GetComponent< Ball_UIFinish > ().OnClickNextLvl ();


    }



    public void Backtomm() {

        gameoverUI.GetComponent<Ball_UIFinish>().OnClickMainMenu();


    }

}
