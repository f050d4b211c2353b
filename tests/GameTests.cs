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

    static GameObject Last(string name) => SceneManager.objects.FindLast(o => o.name == name);
    static TextMeshProUGUI Text(string name) => Last(name).GetComponent<TextMeshProUGUI>();
    static int Scene() => SceneManager.GetActiveScene().buildIndex;

    [Fact]
    public void Menu()
    {
        PlayerPrefs.SetInt("BestScore", 7);
        Run("quit\nplay");
        Assert.Equal("7", Text("BestScoreText").text);
        Assert.Equal(0, Scene());
        Run("play");
        Assert.Equal(1, Scene());
    }
}
