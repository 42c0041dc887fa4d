/*
 * Loads saved progress into static fields when it starts: audio volume, the current level, the
 * highest unlocked level, and per-level arrays sized by BallGameManager.TOTAL_LEVEL. Each setting
 * is read from PlayerPrefs when its key exists. Otherwise it is written with a default of 1 and
 * saved, so the first launch seeds the store. Ball, Ball_GamePlay and Ball_UIFinish read these
 * statics directly.
 */
using UnityEngine;

public class Ball_Loader : MonoBehaviour {

	/// <summary>
	/// Static, so the values persist across scene loads until the next Start reloads them.
	/// </summary>
	public static int BallsCurrentLevel;
	public static int BallsMaxLevel;
    public static int[] TotalFinishTime;
    public static float timer;
    public static int[] TotalRings;
    void Start()
    {
		AssignAudioSettings ();	
		
		setGet_CurrentLevel ();
		setGet_MaxLevel ();
        // Reallocated on each Start, so earlier contents are discarded; with TOTAL_LEVEL 20 each
        // array has 20 entries.
        TotalFinishTime = new int[BallGameManager.TOTAL_LEVEL];
        TotalRings = new int[BallGameManager.TOTAL_LEVEL];
        // Must run after TotalRings is allocated, or the writes would hit a null array.
        AssignTotalRings();
		AssignCameraTogg();
	}
	
	private void AssignCameraTogg()
	{
		if(!PlayerPrefs.HasKey(BallGameManager.BallGameHSCORECMN))
		{	
			PlayerPrefs.SetInt(BallGameManager.BallGameHSCORECMN, 1);
			PlayerPrefs.Save();
		}		
	}
	
	private void AssignAudioSettings()
	{
		
		if(PlayerPrefs.HasKey(BallGameManager.audioManager))
		{
			// The stored value is an int, so the volume read back is a whole number, such as 0 or
			// 1.
			AudioListener.volume = PlayerPrefs.GetInt (BallGameManager.audioManager);
		}
		else
		{
			PlayerPrefs.SetInt(BallGameManager.audioManager, 1);
			AudioListener.volume = 1;
			PlayerPrefs.Save();	
		}
    }
    void AssignTotalRings()
    {

        // Indices 0–15 are set here; entries 16–19 keep the 0 they get when the array is created.
        TotalRings[0] = 11;
        TotalRings[1] = 13;
        TotalRings[2] = 14;
        TotalRings[3] = 22;
        TotalRings[4] = 16;
        TotalRings[5] = 19;
        TotalRings[6] = 19;
        TotalRings[7] = 22;
        TotalRings[8] = 25;
        TotalRings[9] = 27;
        TotalRings[10] = 22;
        TotalRings[11] = 22;
        TotalRings[12] = 25;
        TotalRings[13] = 22;
        TotalRings[14] = 22;
        TotalRings[15] = 25;

    }

    void setGet_CurrentLevel()
	{
		if(PlayerPrefs.HasKey (BallGameManager.BallGame_CURR_LEVEL)) {
			
			BallsCurrentLevel = PlayerPrefs.GetInt (BallGameManager.BallGame_CURR_LEVEL);
        } else {
			
			PlayerPrefs.SetInt (BallGameManager.BallGame_CURR_LEVEL, 1);
			BallsCurrentLevel = 1;
			PlayerPrefs.Save ();
		}
	}
	
	
	void setGet_MaxLevel()
	{
		
		if(PlayerPrefs.HasKey (BallGameManager.BallGame_MAX_LEVEL)) {
			
			BallsMaxLevel = PlayerPrefs.GetInt (BallGameManager.BallGame_MAX_LEVEL);
			
		} else {
			
			PlayerPrefs.SetInt (BallGameManager.BallGame_MAX_LEVEL, 1);
			BallsMaxLevel = 1;
			PlayerPrefs.Save ();
		}
    }
    public void OnClickBackToMM()
    {
        // Index 0 is the first scene in the build settings.
        Application.LoadLevel(0);
    }
}
