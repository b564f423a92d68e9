using UnityEngine;
using UnityEngine.SceneManagement;

public class GameController : MonoBehaviour
{
    // start scene loader (button)
    public void LoadNextScene()
    {
        // Depends on scene order in the build settings.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }

    // load game01
    public void Game01()
    {
        // Scene names must match scenes added to the build.
        SceneManager.LoadScene("02_Game01");
    }

    // load main menu
    public void MainMenu()
    {
        SceneManager.LoadScene("01_MainMenu");
    }

    // load about me
    public void AboutMe()
    {
        SceneManager.LoadScene("00_AboutMe");
    }

    // end the game
    public void EndGame()
    {
        // Has no effect in the Unity editor, only in a built player.
        Application.Quit();
    }
}
