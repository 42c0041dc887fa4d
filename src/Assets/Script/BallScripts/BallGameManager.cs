/*
 * Holds shared static values: PlayerPrefs key strings, each built by appending a suffix to the
 * GameRateUS prefix, plus the level count and a selection index.
 */
using UnityEngine;

public class BallGameManager : MonoBehaviour {

	
	
	public static string GameRateUS = "com.jump.hit.ballbalance";
	
	
	public static string audioManager = GameRateUS + "ifegoaudio";

	/// <summary>
	/// Keys are built once, when the type initializes, so changing the prefix changes every stored
	/// key.
	/// </summary>
	public static string BallGame_CURR_LEVEL = (GameRateUS + ".Ball_currentlvl");
	public static string BallGame_MAX_LEVEL = (GameRateUS + ".Ball_MAXlvl");
	
	public static string BallGameHSCORECMN  = GameRateUS +".BallHighscore";
	public static string BallGameCAMERA_TOG = GameRateUS +".BallCameraAnimal";

	public static string Ball_AUDIO_TOGGLE = GameRateUS + ".mainSoundBton";
	public static string Ball_SoundCliker = GameRateUS + ".FirstClicker";
    
	public static int SelectedGUNNumber=0;
		
	/// <summary>
	/// Sizes the per-level arrays in Ball_Loader and caps level advancement in Ball_UIFinish.
	/// </summary>
	public static int TOTAL_LEVEL = 20;
		
		
	public static string TotalCoin = GameRateUS + "Total Ball coin";
}
