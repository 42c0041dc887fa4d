/*
 * Holds the handlers for UI buttons. One pair answers a quit prompt: the first tears down the
 * banner and exits, and the second returns to the Menu scene. Every other handler opens one fixed
 * store link with Application.OpenURL. Each link field is read by one handler only.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class UIgms:MonoBehaviour {


	string junglLion = "market://details?id=com.example.junglelionrun";

	string LearnKidsAbcdE = "market://details?id=com.example.learnkids";

	string ABCDEFKids = "market://details?id=com.example.abckids";

	string PuzzleFRUIT = "market://details?id=com.example.fruitpuzzle";

	string PUZZLESHAP = "market://details?id=com.example.shapepuzzle";

	string PUZZLEANIMALE = "market://details?id=com.example.animalpuzzle";


	string Educational = "market://details?id=com.example.educational";


	string PuzzleAlphabets = "market://details?id=com.example.alphabetpuzzle";

	string SHOOTERBALLOONS = "market://details?id=com.example.balloonshooter";

	string SHOOTERBirds = "market://details?id=com.example.birdshooter";

		string KnifeHit = "market://details?id=com.example.knifehit";



	string AbcSoundKids = "market://details?id=com.example.abcsound";

		string floppyBall = "market://details?id=com.example.floppyball";
	
	string MatukiGame = "market://details?id=com.example.matkigame";


		/// <summary>
		/// Calls OnDestroy on the Banner object's Ball_banner component before Application.Quit.
		/// This ends the banner first.
		/// </summary>
		public void Onyeclick()

	{
		GameObject.Find ("Banner").GetComponent <Ball_banner> ().OnDestroy ();
		Application.Quit();

	}

	/// <summary>
	/// Leaves the prompt by loading the Menu scene, which replaces the current scene.
	/// </summary>
	public void OnNoclick ()

    {

        SceneManager.LoadScene("Menu");


    }

	/// <summary>
	/// Each handler below passes its own link field to Application.OpenURL and does nothing else.
	/// </summary>
	public void Pzle_AnimaleClick()

    {

        Application.OpenURL(PUZZLEANIMALE);
    }
	public void On_EducaiotnalClick()

    {

        Application.OpenURL(Educational);
    }

	public void Pzle_ShapClick(){

        Application.OpenURL(PUZZLESHAP);

    }


	public void ABCDKids_Click(){

        Application.OpenURL(ABCDEFKids);

    }

	public void pzle_fruitClick(){

        Application.OpenURL(PuzzleFRUIT);

    }

	public void Shot_BirdshotClick(){

        Application.OpenURL(SHOOTERBirds);

    }


	public void Shot_BalloonClick(){

        Application.OpenURL(SHOOTERBALLOONS);

    }


	public void LerarnKids_Click(){

        Application.OpenURL(LearnKidsAbcdE);

    }


	public void Pzle_AlphabtesClick(){

        Application.OpenURL(PuzzleAlphabets);

    }


	public void Jungle_LionClick(){

        Application.OpenURL(junglLion);

    }


	public void abcNEWSoundClcik(){

        Application.OpenURL(AbcSoundKids);

    }

	public void floppyBallclick(){
		
		Application.OpenURL(floppyBall);
	}

	public void KnifeHitClick(){
		
		Application.OpenURL(KnifeHit);
	}

	public void MatukiClick(){
		
		Application.OpenURL(MatukiGame);
	}


}
