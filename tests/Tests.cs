// One class: the engine's stand-in is static.
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class Tests
{
    public Tests() => Program.Start();

    static string Run(params string[] commands)
    {
        foreach (string command in commands) Program.Run(command);
        return SceneManager.GetActiveScene().name;
    }

    static T Find<T>() => SceneManager.FindObjectOfType<T>();

    [Fact]
    public void AboutScreenMovesOnByItself() => Assert.Equal(("00_AboutMe", "01_MainMenu"), (Run("wait 2.9"), Run("wait 0.2")));

    [Fact]
    public void ButtonsLoadScenesAndEndGameQuits()
    {
        Assert.Equal(("01_MainMenu", "02_Game01"), (Run("click MainMenu", "click EndGame"), Run("click LoadNextScene")));
        Assert.True(Application.isQuitting);
        Program.Start();
        Assert.Equal(("00_AboutMe", "02_Game01"), (Run("click MainMenu", "click AboutMe"), Run("click Game01")));
    }

    [Fact]
    public void OnlyATouchBeganOnThePlayerDragsIt()
    {
        Run("click Game01", "touch began 300 900", "touch moved 740 560");
        Transform player = Find<PlayerMovement>().transform;
        Assert.Equal(new(0, -8.5f), player.position);
        Run("touch began 540 110", "touch moved 740 560", "touch ended 0 0", "touch moved 540 960");
        Assert.Equal(new(2, -4), player.position);
    }

    // At 15 s, halfway from speed 1 to 4: 0.05 a frame.
    [Fact]
    public void EnemySpeedsUpFromMinToMax()
    {
        Run("click Game01", "wait 15");
        Transform enemy = Find<Movement_Enemy01>().transform;
        Assert.Equal(0.05f, Enumerable.Range(0, 20).Max(_ =>
        {
            Vector2 before = enemy.position;
            Run("wait 0.02");
            return float.Hypot(enemy.position.x - before.x, enemy.position.y - before.y);
        }), 0.001f);
    }

    [Fact]
    public void ScoreCountsTenASecondSinceLoad()
    {
        Run("wait 1", "click Game01", "wait 2");
        Assert.Equal("20", Find<Score>().scoreText.text);
    }

    [Theory]
    [InlineData(0, "10")]
    [InlineData(1000, "1000")]
    public void TouchingAnEnemyEndsTheRunAndKeepsTheHighScore(int highscore, string shownHighscore)
    {
        PlayerPrefs.SetInt("highscore", highscore);
        Run("click Game01", "wait 1", "touch began 540 110");
        Vector2 enemy = Find<Movement_Enemy01>().transform.position;
        Assert.Equal("03_GameOver", Run($"touch moved {540 + 100 * enemy.x} {960 + 100 * enemy.y}", "wait 0.04"));
        Assert.Equal(("10", shownHighscore), (Find<GameOver>().pointsText.text, Find<GameOver>().highscoreText.text));
    }
}
