/*
 * Tracks a running score and a best score saved in PlayerPrefs under "BestScore". Start shows the
 * saved best, and each addSscore call raises the total, shows it, and replaces the saved best when
 * the total passes it.
 */
using TMPro;
using UnityEngine;

public class ScoreManager : MonoBehaviour
{
    public TextMeshProUGUI currentSscoreText;
    public TextMeshProUGUI bestSscoreText;
    public TextMeshProUGUI bestt;
    private int currentSscore;
    // Start is called before the first frame update
    void Start()
    {
        GetBestSscore();
    }
    void GetBestSscore()
    {
        bestSscoreText.text = PlayerPrefs.GetInt("BestScore", 0).ToString();
    }
    public void addSscore(int score)
    {
        currentSscore += score;
        currentSscoreText.text = currentSscore.ToString();
        // Compares against the stored value rather than a field, so a new best is saved at once;
        // e.g. best 12, adding 5 to 10 gives 15, which is shown and written.
        if (currentSscore > PlayerPrefs.GetInt("BestScore", 0))
        {
            
            bestSscoreText.text = currentSscore.ToString();
            PlayerPrefs.SetInt("BestScore", currentSscore);
        }

    }
    
}
