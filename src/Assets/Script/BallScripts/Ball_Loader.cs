using UnityEngine;

public class Ball_Loader : MonoBehaviour {

	public static int BallsCurrentLevel;
	public static int BallsMaxLevel;
    public static int[] TotalFinishTime;
    public static float timer;
    public static int[] GivenBullet;
    void Start()
    {
		AssignAudioSettings ();	
		
		setGet_CurrentLevel ();
		setGet_MaxLevel ();
        TotalFinishTime = new int[BallGameManager.TOTAL_LEVEL];
        GivenBullet = new int[BallGameManager.TOTAL_LEVEL];
        AssignLevelFinshTime();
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
			AudioListener.volume = (float)PlayerPrefs.GetInt (BallGameManager.audioManager);
		}
		else
		{
			PlayerPrefs.SetInt(BallGameManager.audioManager, 1);
			AudioListener.volume = 1;
			PlayerPrefs.Save();	
		}
    }
    void AssignLevelFinshTime()
    {

        GivenBullet[0] = 11;
        GivenBullet[1] = 13;
        GivenBullet[2] = 14;
        GivenBullet[3] = 22;
        GivenBullet[4] = 16;
        GivenBullet[5] = 19;
        GivenBullet[6] = 19;
        GivenBullet[7] = 22;
        GivenBullet[8] = 25;
        GivenBullet[9] = 27;
        GivenBullet[10] = 22;
        GivenBullet[11] = 22;
        GivenBullet[12] = 25;
        GivenBullet[13] = 22;
        GivenBullet[14] = 22;
        GivenBullet[15] = 25;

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
        Application.LoadLevel(0);
    }
}
