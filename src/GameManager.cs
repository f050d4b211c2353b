/*
 * Runs game flow: it resets time scale on load, then on game over slows time briefly and shows the
 * panel, and it reloads scenes to restart or go back.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{
    public GameObject gameOverPanel;
    public GameObject TapToPlayObj;

    void Awake()
    {
        // Time.timeScale is global and outlives scene loads, so the 0.01 slowdown must be undone
        // here.
        Time.timeScale = 1;
    }

    public void GameOver()
    {
        StartCoroutine(gameOverCoroutine());
    }

    IEnumerator gameOverCoroutine()
    {
        // Realtime waits ignore timeScale, so these still last 0.1 seconds each after time is
        // slowed.
        yield return new WaitForSecondsRealtime(0.1f);

        Time.timeScale = 0.01f;

        yield return new WaitForSecondsRealtime(0.1f);

        // Needs a ScoreManager on this same GameObject.
        GetComponent<ScoreManager>().currentSscoreText.color = Color.white;
        GetComponent<ScoreManager>().bestSscoreText.color = Color.white;
        GetComponent<ScoreManager>().bestt.color = Color.white;

        gameOverPanel.SetActive(true);
    }

    public void Restart()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }

    public void Back()
    {
        SceneManager.LoadScene(0);
    }

    public void GameStart()
    {
        TapToPlayObj.SetActive(false);
    }
}
