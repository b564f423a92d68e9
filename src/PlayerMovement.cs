/*
 * Lets the first touch drag this object only if that touch began on its own collider. Start resets
 * the final score to zero. On touching an Enemy trigger it saves Score.gamescore as the final
 * score, raises the stored high score if beaten, and loads the game over scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayerMovement : MonoBehaviour
{
    private bool moveAllowed = false;
    private Collider2D col;
    private int highScore;
    private int finalscore;

    void Start()
    {
        col = GetComponent<Collider2D>();
        PlayerPrefs.SetString("finalscore", "0");
    }

    void Update()
    {
        // if touch (at least one)
        if (Input.touchCount > 0)
        {
            Touch touch = Input.GetTouch(0);
            Vector2 touchPosition = Camera.main.ScreenToWorldPoint(touch.position);

            // if touch phase began
            if (touch.phase == TouchPhase.Began)
            {
                // find if player touched on player
                Collider2D touchedCollider = Physics2D.OverlapPoint(touchPosition);
                // OverlapPoint returns a single collider at the point, so dragging starts only
                // when that collider is this object's.
                if (col == touchedCollider)
                {
                    moveAllowed = true;
                }
            }

            // if touch phase is moving
            else if (touch.phase == TouchPhase.Moved)
            {
                // if player move allowed
                if (moveAllowed)
                {
                    transform.position = new Vector2(touchPosition.x, touchPosition.y);
                }
            }

            // if touch phase is ended
            else if (touch.phase == TouchPhase.Ended)
            {
                moveAllowed = false;
            }
        }
    }

    void OnTriggerEnter2D(Collider2D collision)
    {

        // if enemy
        if (collision.tag == "Enemy")
        {
            PlayerPrefs.SetString("finalscore", Score.gamescore.ToString("0"));
            // Reads the rounded string back as an integer for the comparison; gamescore 123.6 is
            // stored as "124" and becomes 124.
            finalscore = System.Convert.ToInt32(PlayerPrefs.GetString("finalscore"));
            highScore = PlayerPrefs.GetInt("highscore");
            if (highScore < finalscore)
            {
                PlayerPrefs.SetInt("highscore", finalscore);
            }
            SceneManager.LoadScene("03_GameOver"); // load scene game over
        }
    }
}
