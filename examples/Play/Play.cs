/*
 * Registers three scene builders with the engine by name, and Main then plays a scripted run: it
 * loads scene 0, which must be the menu because the run next looks up MenuCanvas, and steps the
 * engine frame by frame. Contacts and triggers are not waited for; they are sent by hand with
 * SendMessage, and touch input is set on the static Input before a frame. Objects are reached
 * through GameObject.Find, which skips inactive ones, so the many towers can share child names
 * while only one is active. After each step Say logs the scene, the static level and score, the
 * ball height and the visible texts.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// The engine's part: builds the game's scenes in code, loads scene 0 and plays one short run.
public static class Play
{
    /// <summary>
    /// This must run before any scene is loaded by name or index; GameTest's static constructor
    /// also calls it, so tests and Main use the same builders.
    /// </summary>
    public static void AddScenes()
    {
        Engine.AddScene("Menu", Menu);
        Engine.AddScene("BallPlay", BallPlay);
        Engine.AddScene("BallGame", BallGame);
    }

    // GameManager first: Ball_Loader sets the volume from its own key, then MenuScripts from the sound setting.
    public static void Menu()
    {
        GameObject manager = new GameObject("GameManager");
        manager.AddComponent<Ball_Ads>();
        manager.AddComponent<Ball_Loader>();
        Child("MainPanel", new GameObject("Menu"));
        GameObject canvas = new GameObject("MenuCanvas");
        MenuScripts menu = canvas.AddComponent<MenuScripts>();
        // These sprites are bare objects; MenuTests compares the SoundOn Image's sprite with these
        // two fields by reference.
        menu.OnClickSoundad = new Sprite { name = "SoundOn" };
        menu.OffClickSoundad = new Sprite { name = "SoundOff" };
        Child("SoundOn", canvas).AddComponent<Image>();
        new GameObject("Nativeads").AddComponent<ShowNativeAds>();
    }

    public static void BallPlay()
    {
        GameObject ball = new GameObject("Ball") { tag = "BAll" };
        ball.transform.position = new Vector3(0, 3, 0);
        ball.AddComponent<Rigidbody>();
        ball.AddComponent<Collider>();
        ball.AddComponent<AudioSource>();
        ball.AddComponent<TrailRenderer>();
        ball.AddComponent<MeshRenderer>();
        Ball script = ball.AddComponent<Ball>();
        script.speed = 9;
        // Prefabs gives Mark1 to Mark11 and Splash1 to Splash11; at level 1 a platform hit leaves
        // a Mark1(Clone) under the Platform and a Splash1(Clone) in the scene.
        script.ColorHall = Prefabs("Mark", 11);
        script.particlDrop = Prefabs("Splash", 11);
        GameObject sky = new GameObject("Sky");
        sky.AddComponent<SpriteRenderer>();

        GameObject canvas = Child("Canvas", new GameObject("All_UI"));
        // The panel order fixes the child indexes used below and by PlayTests: 1 Score, 2
        // LevelBar, 3 Result, 5 LevelComplete, 7 NativePanel; only Score and LevelBar start
        // active.
        string[] panels = { "Panel", "Score", "LevelBar", "Result", "GameOver", "LevelComplete", "Buttons", "NativePanel" };
        foreach (string panel in panels)
            Child(panel, canvas).SetActive(panel == "Score" || panel == "LevelBar");
        canvas.transform.GetChild(1).gameObject.AddComponent<Text>();
        canvas.transform.GetChild(3).gameObject.AddComponent<Text>();
        canvas.transform.GetChild(7).gameObject.AddComponent<ShowNativeAds>();
        // The uiPause goes on the child named Canvas, and that child, not UIPause, is made
        // inactive, so the pause screen starts hidden while UIPause stays findable.
        Child("Canvas", new GameObject("UIPause")).AddComponent<uiPause>().gameObject.SetActive(false);
        GameObject finishUI = new GameObject("UIFinish");
        finishUI.AddComponent<Ball_UIFinish>();
        // UIFinish starts inactive, so GameObject.Find cannot see it until the game over or level
        // finish turns it on.
        finishUI.SetActive(false);
        new GameObject("Game_ADS").AddComponent<Ball_Ads>();

        GameObject gamePlay = new GameObject("GamePlay");
        gamePlay.AddComponent<Ball_Loader>();
        Ball_GamePlay play = gamePlay.AddComponent<Ball_GamePlay>();
        play.CurrentLvLTXT = Child("CurrentLevel", canvas.transform.GetChild(2).gameObject).AddComponent<Text>();
        play.NextLvLTXT = Child("NextLevel", canvas.transform.GetChild(2).gameObject).AddComponent<Text>();
        play.LevelFinshMSG = Child("FinishMessage", canvas.transform.GetChild(5).gameObject).AddComponent<Text>();
        play.Sky_Backround = Prefabs("Sky", 7).Select(prefab => new Sprite { name = prefab.name }).ToArray();
        play.BallOBj = ball;
        play.Sky_Image = sky;

        // One particle prefab is shared by every tower's gap; its lifetime of 1 lasts 50 frames at
        // the 0.02 s per frame the tests measure.
        GameObject particle = Engine.Prefab("Particle");
        particle.AddComponent<Rigidbody>();
        particle.AddComponent<particleThrow>().particleShow = Engine.Prefab("Sparks");
        particle.AddComponent<Done_DestroyByTime>().lifetime = 1;
        // One tower per level, B1 up to B plus TOTAL_LEVEL, each under its own parent and built
        // inactive; at level 1 only B1 ends up active, so finds such as Ring or Gap reach that
        // tower.
        for (int level = 1; level <= BallGameManager.TOTAL_LEVEL; level++)
        {
            GameObject tower = Child("B" + level, new GameObject("Ball" + level));
            tower.AddComponent<Rotate>();
            Child("Platform", tower);
            Child("Obstacle", tower).tag = "obstacle";
            for (int ring = 0; ring < 3; ring++)
                Child("Ring", tower).AddComponent<ScoreColletion>();
            BallPoint_1 gap = Child("Gap", tower).AddComponent<BallPoint_1>();
            gap.previous_Block = Child("Block", tower);
            gap.Previous_Particle = particle;
            BallGameOver finish = Child("Level Finish Tag", tower).AddComponent<BallGameOver>();
            finish.playerBall = ball;
            finish.gameoverUI = finishUI;
            tower.SetActive(false);
        }
        GameObject camera = new GameObject("Main Camera");
        camera.transform.position = new Vector3(0, 5, -10);
        camera.AddComponent<CameraFolow>().Player = ball.transform;
    }

    public static void BallGame()
    {
        new GameObject("UIgms").AddComponent<UIgms>();
        new GameObject("Banner").AddComponent<Ball_banner>();
    }

    /// <summary>
    /// The object is parented at once and the child is returned, so a component can be added in the
    /// same expression.
    /// </summary>
    static GameObject Child(string name, GameObject parent)
    {
        GameObject child = new GameObject(name);
        child.transform.parent = parent.transform;
        return child;
    }

    static GameObject[] Prefabs(string name, int count)
    {
        return Enumerable.Range(1, count).Select(i => Engine.Prefab(name + i)).ToArray();
    }

    static void Main()
    {
        AddScenes();
        Application.LoadLevel(0);
        Frames(2);
        Say("menu");
        GameObject.Find("MenuCanvas").GetComponent<MenuScripts>().OnPlayClick();
        Frames(2);
        Say("play");
        GameObject ball = GameObject.Find("Ball");
        // The ball starts at y 3 and falls; once it reaches 0 or below, the platform collision is
        // delivered directly.
        while (ball.transform.position.y > 0)
            Engine.Frame();
        ball.SendMessage("OnCollisionEnter", new Collision(GameObject.Find("Platform"), ball.transform.position));
        Frames(10);
        Say("bounce on the platform");
        Input.touches = new[] { new Touch { phase = TouchPhase.Moved } };
        Input.mouseX = 5;
        Engine.Frame();
        Say("drag turns the tower (rotation y " + GameObject.Find("B1").transform.rotation.y + ")");
        Collider collider = ball.GetComponent<Collider>();
        GameObject.Find("Ring").SendMessage("OnTriggerEnter", collider);
        GameObject.Find("Gap").SendMessage("OnTriggerEnter", collider);
        Engine.Frame();
        Say("through the ring and the gap");
        GameObject.Find("Level Finish Tag").SendMessage("OnTriggerEnter", collider);
        Engine.Frame();
        Say("into the finish");
        GameObject.Find("UIFinish").GetComponent<Ball_UIFinish>().OnClickNextLvl();
        // Sixty frames are 1.2 s, past the one-second delay before the next level loads.
        Frames(60);
        Say("next level");
        ball = GameObject.Find("Ball");
        ball.SendMessage("OnCollisionEnter", new Collision(GameObject.Find("Obstacle"), ball.transform.position));
        Engine.Frame();
        Say("onto the obstacle");
        GameObject.Find("UIFinish").GetComponent<Ball_UIFinish>().OnClickMainMenu();
        Engine.Frame();
        Say("main menu");
    }

    static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
            Engine.Frame();
    }

    static void Say(string step)
    {
        // Names with no active object are dropped, so on the menu the texts part is empty; each
        // object found must carry a Text.
        GameObject ball = GameObject.Find("Ball");
        string texts = string.Join(" | ", new[] { "CurrentLevel", "NextLevel", "Score", "Result", "FinishMessage" }
            .Select(GameObject.Find).Where(go => go != null).Select(go => go.GetComponent<Text>().text));
        Debug.Log(step + ": scene " + Application.loadedLevelName + ", level " + Ball_Loader.BallsCurrentLevel + ", score " + ScoreColletion.Balls_Score
            + ", ball height " + (ball == null ? "-" : ball.transform.position.y.ToString("0.00")) + ", texts: " + texts);
    }
}
