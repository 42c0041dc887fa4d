using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's state is static, as in Unity.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest
{
    /// <summary>
    /// Scenes are registered once for all tests.
    /// </summary>
    static GameTest()
    {
        Play.AddScenes();
    }

    /// <summary>
    /// Prefs, score and reachability are static, so each test starts from empty prefs, score 0 and
    /// offline.
    /// </summary>
    protected GameTest()
    {
        PlayerPrefs.DeleteAll();
        ScoreColletion.Balls_Score = 0;
        Application.internetReachability = NetworkReachability.NotReachable;
    }

    // The scene is built at the end of the first frame and started in the second.
    protected static void Load(string scene)
    {
        SceneManager.LoadScene(scene);
        Frames(2);
    }

    protected static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
            Engine.Frame();
    }

    protected static T Find<T>(string name)
    {
        return GameObject.Find(name).GetComponent<T>();
    }

    protected static void PressEscape()
    {
        Input.keyDown = KeyCode.Escape;
        Engine.Frame();
    }
}
