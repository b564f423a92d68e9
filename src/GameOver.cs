/*
 * On start, shows the final score and the stored high score, both read from PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameOver : MonoBehaviour
{
    public Text pointsText;
    public Text highscoreText;
    
    public void Start()
    {
        pointsText.text = PlayerPrefs.GetString("finalscore");
        highscoreText.text = PlayerPrefs.GetInt("highscore").ToString();
    }
}
