/*
 * Sets up the play scene for the current level. Start writes the level labels, then setAllNewStart
 * clears the BallGameOver flags, restores normal time and calls LoadCurrentLevel. That method
 * activates the child B<n> under the object Ball<n>. It then maps the level to one of the levelN
 * methods, each of which loads a material from Resources onto the ball's trail and mesh and picks
 * a sky sprite. Update counts qualifying Escape presses and opens the pause menu on every second
 * one.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class Ball_GamePlay : MonoBehaviour {

	public Text CurrentLvLTXT,NextLvLTXT;
	public Image SlideLevel;
	
	/// <summary>
	/// Counts Escape presses that pass the check in Update and goes back to zero once the pause
	/// menu opens.
	/// </summary>
	int escapeCount;

	public Text LevelFinshMSG;

	public Sprite[] Sky_Backround;
    public GameObject BallOBj;
    public GameObject Sky_Image;

	void Start ()
	{
		CurrentLvLTXT.text = "Level "+ Ball_Loader.BallsCurrentLevel;
		int nxtLvl = Ball_Loader.BallsCurrentLevel +1;
		// Concatenating with string.Empty turns the number into text; for level 3 this shows "4".
		NextLvLTXT.text = string.Empty+nxtLvl;
		// For level 3 this yields "Level3 Complete".
		LevelFinshMSG.text="Level" +Ball_Loader.BallsCurrentLevel+" Complete";

		setAllNewStart ();
	}


	void Update () 
	{
		// A press counts only in the scene named BallPlay, while the first child of All_UI is
		// active and that child's child at index 7 is inactive; presses at other times leave the
		// count unchanged.
		if(Input.GetKeyDown (KeyCode.Escape) && Application.loadedLevelName =="BallPlay" && GameObject.Find ("All_UI").transform.GetChild (0).gameObject.activeSelf==true && GameObject.Find ("All_UI").transform.GetChild (0).transform.GetChild (7).gameObject.activeSelf==false)
		{
			escapeCount=escapeCount+1;
			if(escapeCount==2)
			{
				UIPause_Menu();
				escapeCount=0;
			}
		}
	}

	public void UIPause_Menu()
	{
		// A time scale of 0 halts FixedUpdate and scaled time, which freezes the ball's physics;
		// Update still runs.
		Time.timeScale=0;
		// transform.Find can reach a child by name even when it is inactive, which GameObject.Find
		// cannot; the game canvas is hidden and the pause canvas shown.
		GameObject.Find("All_UI").transform.Find("Canvas").gameObject.SetActive(false);
		GameObject.Find("UIPause").transform.Find("Canvas").gameObject.SetActive(true);
	}
		
	public void setAllNewStart()
	{
		// These flags are static and outlive scene loads, so without this reset a previous game
		// over or finish would carry into the new run.
		BallGameOver.isGameOver = false;
		BallGameOver.isLevelFinish = false;
		// Undoes the zero time scale left by the pause menu.
		Time.timeScale = 1f;

		LoadCurrentLevel(Ball_Loader.BallsCurrentLevel);
	}

	void LoadCurrentLevel(int currLevel)
	{
		// Needs an active object named like "Ball5" with a child "B5"; for level 5 that child is
		// activated.
		GameObject.Find("Ball"+currLevel).transform.Find("B"+currLevel).gameObject.SetActive(true);
		// Levels 1–11 call their own method, while 12–17 reuse level5 to level10 (level−7); for
		// example, 14 calls level7. Any other value only prints, leaving the material and sky
		// unchanged.
		switch(currLevel)
		{
			case 1:
				level1();
				break;
			case 2:
				level2();
				break;
			case 3:
				level3();
				break;
			case 4:
				level4();
				break;
			case 5:
				level5();
				break;
			case 6:
				level6();
				break;
			case 7:
				level7();
				break;
			case 8:
				level8();
				break;
		case 9:
			level9();
			break;
		case 10:
			level10();
			break;
		case 11:
			level11();
			break;
		case 12:
			level5();
			break;
		case 13:
			level6();
			break;
		case 14:
			level7();
			break;
		case 15:
			level8();
			break;
		case 16:
			level9();
			break;
		case 17:
			level10();
			break;
		default:
				print ("Default Executed in switch - case....");
				break;
		}

		
	}
	
	public void level1()
	{
		// The path is relative to a Resources folder; the same material is shared by the trail and
		// the mesh.
		var BallMaterial = Resources.Load<Material>("Materials/Red");
		BallOBj.GetComponent<TrailRenderer> ().material = BallMaterial;
		BallOBj.GetComponent<MeshRenderer> ().material = BallMaterial;
        // The levelN methods use sky indices 0 to 5, so Sky_Backround needs at least six sprites.
        Sky_Image.GetComponent<SpriteRenderer>().sprite = Sky_Backround[0];
    }

	public void level2()
	{
		var BallMaterial = Resources.Load<Material>("Materials/Blue");
		BallOBj.GetComponent<TrailRenderer> ().material = BallMaterial;
		BallOBj.GetComponent<MeshRenderer> ().material = BallMaterial;
        Sky_Image.GetComponent<SpriteRenderer>().sprite = Sky_Backround[1];
    }

	public void level3()
	{
		var BallMaterial = Resources.Load<Material>("Materials/black");
		BallOBj.GetComponent<TrailRenderer> ().material = BallMaterial;
		BallOBj.GetComponent<MeshRenderer> ().material = BallMaterial;
        Sky_Image.GetComponent<SpriteRenderer>().sprite = Sky_Backround[2];

    }

	public void level4()
	{
		var BallMaterial = Resources.Load<Material>("Materials/Red");
		BallOBj.GetComponent<TrailRenderer> ().material = BallMaterial;
		BallOBj.GetComponent<MeshRenderer> ().material = BallMaterial;
        Sky_Image.GetComponent<SpriteRenderer>().sprite = Sky_Backround[3];
    }

	public void level5()
	{
		var BallMaterial = Resources.Load<Material>("Materials/SkyColor");
		BallOBj.GetComponent<TrailRenderer> ().material = BallMaterial;
		BallOBj.GetComponent<MeshRenderer> ().material = BallMaterial;
        Sky_Image.GetComponent<SpriteRenderer>().sprite = Sky_Backround[4];
    }

	public void level6()
	{
		var BallMaterial = Resources.Load<Material>("Materials/Yellow");
		BallOBj.GetComponent<TrailRenderer> ().material = BallMaterial;
		BallOBj.GetComponent<MeshRenderer> ().material = BallMaterial;
        Sky_Image.GetComponent<SpriteRenderer>().sprite = Sky_Backround[5];
    }

	public void level7()
	{
		var BallMaterial = Resources.Load<Material>("Materials/Blue");
		BallOBj.GetComponent<TrailRenderer> ().material = BallMaterial;
		BallOBj.GetComponent<MeshRenderer> ().material = BallMaterial;
        Sky_Image.GetComponent<SpriteRenderer>().sprite = Sky_Backround[6];

    }

	public void level8()
	{
		var BallMaterial = Resources.Load<Material>("Materials/dark");
		BallOBj.GetComponent<TrailRenderer> ().material = BallMaterial;
		BallOBj.GetComponent<MeshRenderer> ().material = BallMaterial;
        // Uses sky index 2, the same sky as level3.
        Sky_Image.GetComponent<SpriteRenderer>().sprite = Sky_Backround[2];
    }
	public void level9()
	{
		var BallMaterial = Resources.Load<Material>("Materials/SkyColor");
		BallOBj.GetComponent<TrailRenderer> ().material = BallMaterial;
		BallOBj.GetComponent<MeshRenderer> ().material = BallMaterial;
        Sky_Image.GetComponent<SpriteRenderer>().sprite = Sky_Backround[3];
    }
	public void level10()
	{
		var BallMaterial = Resources.Load<Material>("Materials/Purpal");
		BallOBj.GetComponent<TrailRenderer> ().material = BallMaterial;
		BallOBj.GetComponent<MeshRenderer> ().material = BallMaterial;
        Sky_Image.GetComponent<SpriteRenderer>().sprite = Sky_Backround[4];
    }
	public void level11()
	{
		var BallMaterial = Resources.Load<Material>("Materials/Orange");
		BallOBj.GetComponent<TrailRenderer> ().material = BallMaterial;
		BallOBj.GetComponent<MeshRenderer> ().material = BallMaterial;
        Sky_Image.GetComponent<SpriteRenderer>().sprite = Sky_Backround[5];
    }
}
