/*
 * Once the current scene has run longer than duration_seconds, loads the scene at the next build
 * index, checked every frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class AutoLoadNextScene : MonoBehaviour
{
    public float duration_seconds;

    private void Update()
    {
        // after duration_seconds, load next scene
        if(Time.timeSinceLevelLoad > duration_seconds)
        {
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }
    }
}
