/*
 * Drives the game scene through Engine in xUnit tests. xUnit builds a new class instance for each
 * test, so the constructor reloads the scene every time. Each test then holds keys for some
 * simulated seconds with Hold and checks names, positions, score text or camera size. Engine and
 * Input are static, so that reload is what keeps one test's objects out of the next.
 */
using UnityEngine;
using Xunit;

public class GameTests
{
    public GameTests() => Engine.Load(Program.Scene);

    static void Hold(float seconds, params KeyCode[] keys)
    {
        Input.held = new(keys);
        // Runs seconds × 60 frames of 1/60 s each, so Hold(1) is 60 frames; the keys stay held for
        // all of them and are replaced, not added to, on the next call.
        for (int i = 0; i < seconds * 60; i++) Engine.Frame(1 / 60f);
    }

    [Fact]
    public void Flight()
    {
        var jetpack = GameObject.Find("Jetpack");
        Hold(1, KeyCode.Space, KeyCode.RightArrow);
        var (x, y, _) = jetpack.transform.position;
        // Find gives null for a missing or inactive object, and the bool conversion turns null
        // into false.
        Assert.True(x > 0 && y > 0 && jetpack.transform.eulerAngles.x == 60 && !GameObject.Find("Spawn Block"));
        Assert.Equal(y - 1, GameObject.Find("Fire(Clone)").transform.position.y, 0.5);
        Hold(0.1f);
        Assert.Null(GameObject.Find("Fire"));
    }

    [Fact]
    public void WavesAndScore()
    {
        Hold(34.1f);
        Assert.Equal("10", GameObject.Find("Points").GetComponent<UnityEngine.UI.Text>().text);
        Assert.Equal(2, Engine.objects.FindAll(o => o.name == "Meteor(Clone)").Count);
        Assert.Equal(350, GameObject.Find("Meteor(Clone)").transform.localScale.x);
    }

    [Fact]
    public void HitEndsTheGame()
    {
        Hold(3.1f);
        var meteor = GameObject.Find("Meteor(Clone)");
        GameObject.Find("Jetpack").transform.position = meteor.transform.position;
        Hold(6);
        Assert.True(!GameObject.Find("Jetpack") && GameObject.Find("Game Over") && GameObject.Find("Points").transform.localScale.x == 3);
        Assert.Same(meteor, GameObject.Find("Meteor(Clone)"));
    }

    [Fact]
    public void RestartAndExitKeys()
    {
        Hold(1, KeyCode.Space);
        Hold(1, KeyCode.R);
        Assert.True(GameObject.Find("Spawn Block"));
        Hold(0.1f, KeyCode.Escape);
        Assert.True(Application.quit);
    }

    [Fact]
    public void ScreenFit()
    {
        Hold(0.1f, KeyCode.F);
        Assert.Equal(7.5, Camera.main.orthographicSize, 3);
        Hold(0.1f, KeyCode.W);
        Assert.Equal(10, Camera.main.orthographicSize, 3);
    }
}
