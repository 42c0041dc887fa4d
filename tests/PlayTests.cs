/*
 * Tests the BallPlay scene by driving it directly: Hit sends OnCollisionEnter to the ball, Enter
 * sends OnTriggerEnter to a named trigger, and frames advance by hand. Each frame lasts 0.02 s, as
 * the gravity checks show, so one second is 50 frames. Game state lives in statics such as
 * ScoreColletion.Balls_Score, Ball_Loader's level fields and Advertisement.shownCount, so tests
 * read and set them directly.
 */
using AudienceNetwork;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class PlayTests : GameTest
{
    /// <summary>
    /// Child indexes follow the panel order in Play.BallPlay: 3 Result, 4 GameOver, 5
    /// LevelComplete, 7 NativePanel.
    /// </summary>
    static Transform Canvas
    {
        get { return GameObject.Find("All_UI").transform.GetChild(0); }
    }

    static void Enter(string trigger, GameObject other)
    {
        GameObject.Find(trigger).SendMessage("OnTriggerEnter", other.GetComponent<Collider>());
    }

    static void Hit(string name)
    {
        GameObject ball = GameObject.Find("Ball");
        ball.SendMessage("OnCollisionEnter", new Collision(GameObject.Find(name), ball.transform.position));
    }

    /// <summary>
    /// A collider on an object that is not the ball, to show that triggers ignore anything else.
    /// </summary>
    static GameObject Stone()
    {
        GameObject stone = new GameObject("Stone");
        stone.AddComponent<Collider>();
        return stone;
    }

    [Fact]
    public void LevelStartShowsTheSavedLevel()
    {
        Load("BallPlay");
        Assert.Equal(1, Ball_Loader.BallsCurrentLevel);
        Assert.Equal(1, Ball_Loader.BallsMaxLevel);
        Assert.Equal(1, PlayerPrefs.GetInt(BallGameManager.BallGame_CURR_LEVEL));
        Assert.Equal(11, Ball_Loader.TotalRings[0]);
        Ball_GamePlay play = Find<Ball_GamePlay>("GamePlay");
        Assert.Equal("Level 1", play.CurrentLvLTXT.text);
        Assert.Equal("2", play.NextLvLTXT.text);
        Assert.Equal("Level1 Complete", play.LevelFinshMSG.text);
        Assert.NotNull(GameObject.Find("B1"));
        Assert.Null(GameObject.Find("B2"));
        Assert.Equal("Materials/Red", Find<MeshRenderer>("Ball").material.name);
        Assert.Same(play.Sky_Backround[0], Find<SpriteRenderer>("Sky").sprite);
    }

    [Fact]
    public void TheBallFallsAndBouncesOffWhatItHits()
    {
        Load("BallPlay");
        GameObject ball = GameObject.Find("Ball");
        Rigidbody body = ball.GetComponent<Rigidbody>();
        float speed = body.velocity.y, height = ball.transform.position.y;
        Frames(10);
        // Ten frames of 0.02 s add GlobalGravity times 0.2 to the vertical speed, checked to three
        // decimals.
        Assert.Equal(speed + Ball.GlobalGravity * 0.2f, body.velocity.y, 3);
        Assert.True(ball.transform.position.y < height);

        Hit("Platform");
        speed = body.velocity.y;
        Engine.Frame();
        // The hit adds the Ball's speed of 9 on top of one frame of gravity.
        Assert.Equal(speed + Ball.GlobalGravity * 0.02f + ball.GetComponent<Ball>().speed, body.velocity.y, 3);
        Assert.True(ball.GetComponent<AudioSource>().isPlaying);
        Assert.NotNull(GameObject.Find("Splash1(Clone)"));
        // The mark is a clone of the first Mark prefab and becomes the Platform's first child.
        Assert.Equal("Mark1(Clone)", GameObject.Find("Platform").transform.GetChild(0).gameObject.name);
    }

    [Fact]
    public void OnlyAMovingTouchTurnsTheTower()
    {
        Load("BallPlay");
        Transform tower = GameObject.Find("B1").transform;
        Input.touches = new[] { new Touch { phase = TouchPhase.Stationary } };
        Input.mouseX = 2;
        Engine.Frame();
        Assert.Equal(Quaternion.identity, tower.rotation);

        Input.touches = new[] { new Touch { phase = TouchPhase.Moved } };
        Input.mouseX = 2;
        Engine.Frame();
        // A moving touch turns the tower by minus mouseX times Rotate.speed degrees about the up
        // axis; only y and w are compared, since x and z stay zero for that axis.
        Quaternion turned = Quaternion.AngleAxis(-2 * tower.GetComponent<Rotate>().speed, Vector3.up);
        Assert.Equal(turned.y, tower.rotation.y, 5);
        Assert.Equal(turned.w, tower.rotation.w, 5);
    }

    [Fact]
    public void TheCameraComesDownWithTheBallButNeverGoesUp()
    {
        Load("BallPlay");
        Transform ball = GameObject.Find("Ball").transform, camera = GameObject.Find("Main Camera").transform;
        Frames(20);
        Assert.Equal(ball.position.y, camera.position.y);

        Hit("Platform");
        Engine.Frame();
        // After the bounce the ball climbs, but the camera stays at the lowest height it reached.
        float lowest = camera.position.y;
        Frames(5);
        Assert.True(ball.position.y > lowest);
        Assert.Equal(lowest, camera.position.y);
    }

    [Fact]
    public void ARingScoresOnlyForTheBall()
    {
        Load("BallPlay");
        GameObject ring = GameObject.Find("Ring");
        Enter("Ring", Stone());
        Assert.Equal(0, ScoreColletion.Balls_Score);

        Enter("Ring", GameObject.Find("Ball"));
        Assert.Equal(1, ScoreColletion.Balls_Score);
        // The ring hides itself once scored, and the score text updates on the following frame.
        Assert.False(ring.activeSelf);
        Engine.Frame();
        Assert.Equal("Score 1", Find<Text>("Score").text);
    }

    [Fact]
    public void PassingAGapBreaksTheBlockAboveIt()
    {
        Load("BallPlay");
        GameObject gap = GameObject.Find("Gap"), block = GameObject.Find("Block");
        // The block is moved to y -2 so the particle's position shows it spawns where the block
        // was.
        block.transform.position = new Vector3(0, -2, 0);
        Enter("Gap", GameObject.Find("Ball"));
        Assert.False(block.activeSelf);
        Assert.False(gap.activeSelf);
        Assert.Equal(-2, GameObject.Find("Particle(Clone)").transform.position.y);
    }

    [Fact]
    public void AParticleSparksFliesOffAndGoesAfterItsLifetime()
    {
        Load("BallPlay");
        GameObject prefab = Find<BallPoint_1>("Gap").Previous_Particle;
        GameObject particle = (GameObject)Object.Instantiate(prefab, Vector3.up, Quaternion.identity);
        Engine.Frame();
        Assert.NotNull(GameObject.Find("Sparks(Clone)"));
        Assert.Equal(7, particle.GetComponent<Rigidbody>().velocity.magnitude, 4);
        // Counting the earlier frame, 46 frames (0.92 s) are still within the one-second lifetime
        // and 56 frames (1.12 s) are past it.
        Frames(45);
        Assert.NotNull(GameObject.Find("Particle(Clone)"));
        Frames(10);
        Assert.Null(GameObject.Find("Particle(Clone)"));
    }

    [Fact]
    public void HittingAnObstacleEndsTheGame()
    {
        Load("BallPlay");
        GameObject ball = GameObject.Find("Ball");
        // One ring scored before the crash gives 9%, which matches 1 of the 11 rings of level 1,
        // rounded down.
        Enter("Ring", ball);
        Hit("Obstacle");
        Assert.False(ball.activeSelf);
        Assert.Equal("9% Complete", Canvas.GetChild(3).GetComponent<Text>().text);
        // Panel, Result, GameOver, Buttons and NativePanel are all switched on by the game over.
        foreach (int panel in new[] { 0, 3, 4, 6, 7 })
            Assert.True(Canvas.GetChild(panel).gameObject.activeSelf);
        Assert.NotNull(Canvas.GetChild(7).GetComponent<ShowNativeAds>().nativeAd.shownIn);
        // UIFinish was inactive, and so invisible to Find, until now.
        Assert.NotNull(GameObject.Find("UIFinish"));
    }

    [Fact]
    public void AVideoAdPlaysOnEveryOtherGameOver()
    {
        Load("BallPlay");
        Hit("Obstacle");
        Engine.Frame();
        // The video count is static and survives earlier tests, so only the increase is checked:
        // after the first game over, two more give exactly one video.
        int shown = Advertisement.shownCount;
        for (int game = 0; game < 2; game++)
        {
            Find<Ball_UIFinish>("UIFinish").OnClickReplayBtn();
            Frames(2);
            Hit("Obstacle");
        }
        Assert.Equal(shown + 1, Advertisement.shownCount);
    }

    [Fact]
    public void FinishingALevelUnlocksTheNextOnlyForTheBall()
    {
        Load("BallPlay");
        Enter("Level Finish Tag", Stone());
        Assert.False(BallGameOver.isLevelFinish);

        Enter("Level Finish Tag", GameObject.Find("Ball"));
        Assert.Equal(2, PlayerPrefs.GetInt(BallGameManager.BallGame_CURR_LEVEL));
        Assert.Equal(2, PlayerPrefs.GetInt(BallGameManager.BallGame_MAX_LEVEL));
        // A finish shows LevelComplete where a game over shows GameOver; the other panels match.
        foreach (int panel in new[] { 0, 3, 5, 6, 7 })
            Assert.True(Canvas.GetChild(panel).gameObject.activeSelf);
        Assert.NotNull(Canvas.GetChild(7).GetComponent<ShowNativeAds>().nativeAd.shownIn);
        Assert.True(Find<Ball_Ads>("Game_ADS").interstitialAd.isShown);
    }

    [Fact]
    public void LevelTwentyStaysTwenty()
    {
        // With both saved levels at the last level, finishing it does not count past TOTAL_LEVEL.
        PlayerPrefs.SetInt(BallGameManager.BallGame_CURR_LEVEL, BallGameManager.TOTAL_LEVEL);
        PlayerPrefs.SetInt(BallGameManager.BallGame_MAX_LEVEL, BallGameManager.TOTAL_LEVEL);
        Load("BallPlay");
        Enter("Level Finish Tag", GameObject.Find("Ball"));
        Assert.Equal(BallGameManager.TOTAL_LEVEL, PlayerPrefs.GetInt(BallGameManager.BallGame_CURR_LEVEL));
        Assert.Equal(BallGameManager.TOTAL_LEVEL, PlayerPrefs.GetInt(BallGameManager.BallGame_MAX_LEVEL));
    }

    [Fact]
    public void ReplayResetsTheScoreAndReloadsOnce()
    {
        Load("BallPlay");
        Hit("Obstacle");
        Ball_UIFinish finish = Find<Ball_UIFinish>("UIFinish");
        ScoreColletion.Balls_Score = 3;
        finish.OnClickReplayBtn();
        Assert.Equal(0, ScoreColletion.Balls_Score);

        ScoreColletion.Balls_Score = 3;
        // The second replay click changes nothing, so the reload starts only once; the rebuilt
        // scene has a Ball after the next frame.
        finish.OnClickReplayBtn();
        Assert.Equal(3, ScoreColletion.Balls_Score);
        Engine.Frame();
        Assert.NotNull(GameObject.Find("Ball"));
    }

    [Fact]
    public void NextLevelLoadsAfterOneSecondAtTheSavedLevel()
    {
        Load("BallPlay");
        Enter("Level Finish Tag", GameObject.Find("Ball"));
        Find<Ball_UIFinish>("UIFinish").OnClickNextLvl();
        // At 45 frames (0.9 s) there is still no active Ball; by 55 frames (1.1 s) level 2 is
        // loaded, with tower B2 and the Level 2 text.
        Frames(45);
        Assert.Null(GameObject.Find("Ball"));
        Frames(10);
        Assert.Equal("Level 2", Find<Ball_GamePlay>("GamePlay").CurrentLvLTXT.text);
        Assert.NotNull(GameObject.Find("B2"));
    }

    [Fact]
    public void BackFromTheFinishClosesTheNativeAdAndLoadsTheMenu()
    {
        Load("BallPlay");
        Enter("Level Finish Tag", GameObject.Find("Ball"));
        NativeAd ad = Canvas.GetChild(7).GetComponent<ShowNativeAds>().nativeAd;
        ScoreColletion.Balls_Score = 3;
        // Backtomm on the finish trigger resets the score and disposes the panel's native ad at
        // once; the menu loads a frame later.
        Find<BallGameOver>("Level Finish Tag").Backtomm();
        Assert.Equal(0, ScoreColletion.Balls_Score);
        Assert.True(ad.isDisposed);
        Engine.Frame();
        Assert.Equal("Menu", Application.loadedLevelName);
    }

    [Fact]
    public void EscapeTwicePausesResumeUndoesItAndBackGoesToTheMenu()
    {
        Load("BallPlay");
        GameObject canvas = Canvas.gameObject, pause = GameObject.Find("UIPause").transform.Find("Canvas").gameObject;
        // The first escape does not pause; the second stops time, hides the game canvas and shows
        // the pause canvas.
        PressEscape();
        Assert.Equal(1, Time.timeScale);
        PressEscape();
        Assert.Equal(0, Time.timeScale);
        Assert.False(canvas.activeSelf);
        Assert.True(pause.activeSelf);

        pause.GetComponent<uiPause>().REsume();
        Assert.Equal(1, Time.timeScale);
        Assert.True(canvas.activeSelf);
        Assert.False(pause.activeSelf);

        ScoreColletion.Balls_Score = 3;
        pause.GetComponent<uiPause>().Backtomm();
        Assert.Equal(0, ScoreColletion.Balls_Score);
        Engine.Frame();
        Assert.Equal("Menu", Application.loadedLevelName);
    }

    [Fact]
    public void NoPauseWhileTheFinishNativePanelIsUp()
    {
        Load("BallPlay");
        Enter("Level Finish Tag", GameObject.Find("Ball"));
        // With the finish panels up, two escapes leave time running.
        PressEscape();
        PressEscape();
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void BackToMainMenuLoadsSceneZero()
    {
        Load("BallPlay");
        // OnClickBackToMM loads scene 0, which is Menu.
        Find<Ball_Loader>("GamePlay").OnClickBackToMM();
        Engine.Frame();
        Assert.Equal("Menu", Application.loadedLevelName);
    }
}
