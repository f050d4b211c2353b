// The editor's part: builds the scenes, and turns each word read into the click or call it stands for.
using System;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using static UnityEngine.Object;

public static class Program
{
    /// <summary>
    /// Creates a named GameObject with a new T and returns the component, so fields can be set in
    /// one expression.
    /// </summary>
    static T Make<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    static void BuildMenu()
    {
        Make<Menu>("Menu").bestScoreText = Make<TextMeshProUGUI>("BestScoreText");
        Make<ButtonShowRewardedVideo>("RewardedVideoButton").buttonText = Make<TextMeshProUGUI>("ButtonText");
    }

    /// <summary>
    /// Builder of scene 1; ScoreManager and GameManager share the Managers object, and the camera
    /// follows a bare Player object.
    /// </summary>
    static void BuildGame()
    {
        FollowPlayer follow = Make<Camera>("Camera").gameObject.AddComponent<FollowPlayer>();
        follow.playerObj = new GameObject("Player");
        follow.yOfffset = 2;
        ScoreManager score = Make<ScoreManager>("Managers");
        score.currentSscoreText = Make<TextMeshProUGUI>("ScoreText");
        score.bestSscoreText = Make<TextMeshProUGUI>("BestScoreText");
        score.bestt = Make<TextMeshProUGUI>("BestText");
        GameManager game = score.gameObject.AddComponent<GameManager>();
        game.gameOverPanel = new GameObject("GameOverPanel");
        game.gameOverPanel.SetActive(false);
        game.TapToPlayObj = new GameObject("TapToPlay");
        GameObject stair = Make<SpriteRenderer>("Stair").gameObject;
        stair.AddComponent<Stair>();
        // Out of the scene list, the stair skips the frame loop, FindObjectOfType and the
        // printout, serving only as the stairPrefab template.
        SceneManager.objects.Remove(stair);
        Make<StairsManager>("StairsManager").stairPrefab = stair;
    }

    public static void Main()
    {
        // Index 0 is the menu and 1 the game; LoadScene(0) runs BuildMenu.
        SceneManager.scenes = [BuildMenu, BuildGame];
        // Reset because tests call Main repeatedly, and a flag left set would stop the loop after
        // one pass.
        Application.hasQuit = false;
        SceneManager.LoadScene(0);
        // Empty, so the first pass runs no command and only lets 60 frames pass and prints the
        // opening state.
        string line = "";
        do
        {
            string[] word = line.Split(' ');
            // The null-conditional calls skip a command whose object is absent from the current
            // scene, such as tap while the menu is loaded.
            GameManager game = FindObjectOfType<GameManager>();
            switch (word[0])
            {
                case "play": FindObjectOfType<Menu>()?.PlayGame(); break;
                case "quit": FindObjectOfType<Menu>()?.QuitGame(); break;
                case "ad": FindObjectOfType<ButtonShowRewardedVideo>()?.OnClicked(); break;
                case "tap": game?.GameStart(); break;
                // A score or climb word without a number after it throws.
                case "score": FindObjectOfType<ScoreManager>()?.addSscore(int.Parse(word[1])); break;
                case "stair": FindObjectOfType<StairsManager>()?.MakeNewSstair(); break;
                case "climb": FindObjectOfType<FollowPlayer>()?.playerObj.transform.position = new(0, float.Parse(word[1])); break;
                case "over": game?.GameOver(); break;
                case "restart": game?.Restart(); break;
                case "back": game?.Back(); break;
            }
            // 60 frames per line is one second of game time at timeScale 1, since deltaTime is
            // timeScale / 60.
            for (int i = 0; i < 60; i++)
            {
                SceneManager.Frame();
            }
            Console.WriteLine($"{SceneManager.GetActiveScene()} timeScale {Time.timeScale} {Camera.main?.backgroundColor}");
            foreach (GameObject o in SceneManager.objects.FindAll(o => o.activeSelf))
            {
                TextMeshProUGUI text = o.GetComponent<TextMeshProUGUI>();
                Console.WriteLine($"  {o.name} {o.transform.position} {o.transform.localScale} {o.GetComponent<SpriteRenderer>()?.color} {text?.text} {text?.color}");
            }
        }
        while (!Application.hasQuit && (line = Console.ReadLine()) != null);
    }
}
