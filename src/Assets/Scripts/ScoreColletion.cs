/*
 * Each collectible counts the ball passing through it into static totals shared by every instance,
 * then disables itself so it cannot count twice; Update mirrors the total on the score label.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreColletion : MonoBehaviour {

    public static int Balls_Score;

    public static float reverseScore;
   
    Text ScoreTXT;

    void Start ()
    {

        ScoreTXT = GameObject.Find("All_UI").transform.GetChild(0).transform.GetChild(1).GetComponent<Text>();
        reverseScore = Ball_Loader.TotalRings[(Ball_Loader.BallsCurrentLevel - 1)];

       

    }
	
	// Update is called once per frame
	void Update ()
    {

        ScoreTXT.text = "Score " + Balls_Score;

	}


    void OnTriggerEnter (Collider other)
    {
        if (other.gameObject.tag == "BAll") {


            Balls_Score++;

            reverseScore--;
            print(Balls_Score);
            this.gameObject.SetActive(false);

        }
    }
}
