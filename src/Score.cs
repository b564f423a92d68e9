using UnityEngine;
using UnityEngine.UI;

public class Score : MonoBehaviour
{
    public Text scoreText;
    public static double gamescore;

    // Update is called once per frame
    void Update()
    {
        // Ten points per second since the scene loaded; 7.5 s gives 75.
        gamescore = (Time.timeSinceLevelLoad * 10);
        scoreText.text = gamescore.ToString("0");
    }
}
