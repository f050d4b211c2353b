/*
 * xUnit tests that feed command words to Program.Main through a redirected Console and then
 * inspect the static scene object list, PlayerPrefs and Time.timeScale. Each Run replays a session
 * from the menu scene, while PlayerPrefs and timeScale carry over between runs.
 */
using System;
using System.IO;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GameTests
{
    static string Run(string words)
    {
        StringWriter output = new();
        Console.SetIn(new StringReader(words));
        Console.SetOut(output);
        Program.Main();
        return output.ToString();
    }

    /// <summary>
    /// FindLast picks the newest object of that name, such as the last stair made.
    /// </summary>
    static GameObject Last(string name) => SceneManager.objects.FindLast(o => o.name == name);
    static TextMeshProUGUI Text(string name) => Last(name).GetComponent<TextMeshProUGUI>();
    static int Scene() => SceneManager.GetActiveScene().buildIndex;

    [Fact]
    public void Menu()
    {
        PlayerPrefs.SetInt("BestScore", 7);
        // quit ends Main before play is read, so the menu stays loaded, showing the stored best of
        // 7.
        Run("quit\nplay");
        Assert.Equal("7", Text("BestScoreText").text);
        Assert.Equal(0, Scene());
        Run("play");
        Assert.Equal(1, Scene());
    }

    [Fact]
    public void Stairs()
    {
        Run("play\nstair");
        var stairs = SceneManager.objects.FindAll(o => o.name == "Stair");
        for (int i = 0; i < 5; i++)
        {
            Transform stair = stairs[i].transform;
            Assert.InRange(stair.position.x, i == 0 ? -0.011f : -5.011f, i == 0 ? 0.011f : 4.011f);
            Assert.Equal(5 * i, stair.position.y, 0.011f);
            Assert.Equal(3 - 0.01f * i, stair.localScale.x, 0.0001f);
        }
        for (int i = 0; i < 250; i++)
        {
            UnityEngine.Object.FindObjectOfType<StairsManager>().MakeNewSstair();
        }
        // After 250 more stairs, the newest is expected to jump 9 to 10 units sideways in one
        // frame and have width 1.
        Transform added = Last("Stair").transform;
        float spot = added.position.x;
        SceneManager.Frame();
        Assert.InRange(Math.Abs(added.position.x - spot), 9, 10);
        Assert.Equal(1, added.localScale.x);
    }

    [Fact]
    public void TapToPlay()
    {
        Run("play\ntap");
        Assert.False(Last("TapToPlay").activeSelf);
    }

    [Fact]
    public void Score()
    {
        PlayerPrefs.SetInt("BestScore", 5);
        // 3 stays under the best of 5; in the next run 2 + 4 = 6 beats it and is saved.
        Run("play\nscore 3");
        Assert.Equal("3", Text("ScoreText").text);
        Assert.Equal("5", Text("BestScoreText").text);
        Run("play\nscore 2\nscore 4");
        Assert.Equal("6", Text("BestScoreText").text);
        Assert.Equal(6, PlayerPrefs.GetInt("BestScore", 0));
    }

    [Fact]
    public void Camera()
    {
        Run("play\nclimb 10\nclimb 0");
        Vector3 position = Last("Camera").transform.position;
        Assert.Equal(new Vector3(0, position.y, -17), position);
        // A second after the player drops from 10 back to 0, the camera is expected to still be
        // 11.5 to 12 high.
        Assert.InRange(position.y, 11.5f, 12);
    }

    [Fact]
    public void GameOver()
    {
        Run("play\nover");
        Assert.Equal(0.01f, Time.timeScale);
        Assert.True(Last("GameOverPanel").activeSelf);
        Assert.All(new[] { "ScoreText", "BestScoreText", "BestText" }, name => Assert.Equal(Color.white, Text(name).color));
        Run("play\nover\nback");
        Assert.Equal(0, Scene());
        Run("play\nover\nrestart");
        Assert.Equal(1, Scene());
        Assert.Equal(1, Time.timeScale);
        Assert.False(Last("GameOverPanel").activeSelf);
    }

    [Fact]
    public void RewardedVideoButton()
    {
        // The ads stub always reports failure, so the callback logs False and the label is
        // expected to read Show Rewarded Video.
        Assert.Contains("rewarded video success ? ===> False", Run("ad"));
        Assert.Equal("Show Rewarded Video", Text("ButtonText").text);
    }
}
