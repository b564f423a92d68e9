// Does the Unity player's part: the scenes set up in code, run on typed commands.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        Start();
        Print();
        for (string line; !Application.isQuitting && (line = Console.ReadLine()) != null; Print())
            Run(line);
    }

    public static void Start()
    {
        SceneManager.buildList =
        [
            ("00_AboutMe", () => Add<GameController>("AboutMe").gameObject.AddComponent<AutoLoadNextScene>().duration_seconds = 3),
            ("01_MainMenu", () => Add<GameController>("MainMenu")),
            ("02_Game01", () =>
            {
                Add<Camera>("Main Camera");
                // The player starts out of the enemy's reach.
                Add<PlayerMovement>("Player").gameObject.AddComponent<Collider2D>().transform.position = new(0, -8.5f);
                GameObject enemy = new("Enemy") { tag = "Enemy", transform = { position = new(0, 6) } };
                enemy.AddComponent<Collider2D>();
                Movement_Enemy01 movement = enemy.AddComponent<Movement_Enemy01>();
                (movement.minX, movement.maxX, movement.minY, movement.maxY) = (-4, 5, -6, 8);
                (movement.minSpeed, movement.maxSpeed, movement.secondsToMaxSpeed) = (1, 4, 30);
                Text score = Add<Text>("Score");
                score.gameObject.AddComponent<Score>().scoreText = score;
            }),
            ("03_GameOver", () =>
            {
                GameOver gameOver = Add<GameController>("GameOver").gameObject.AddComponent<GameOver>();
                (gameOver.pointsText, gameOver.highscoreText) = (Add<Text>("Points"), Add<Text>("Highscore"));
            }),
        ];
        SceneManager.LoadScene(0);
        SceneManager.Frame();
    }

    static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    public static void Run(string line)
    {
        switch (line.Split())
        {
            case ["touch", var phase, var x, var y] when Enum.TryParse(phase, true, out TouchPhase touchPhase)
                && float.TryParse(x, out var screenX) && float.TryParse(y, out var screenY):
                SceneManager.Frame(new Touch(new(screenX, screenY), touchPhase));
                break;
            case ["wait", var text] when float.TryParse(text, out float seconds):
                for (int frame = 0; frame < Math.Round(seconds / Time.deltaTime); frame++) SceneManager.Frame();
                break;
            case ["click", var name] when SceneManager.FindObjectOfType<GameController>()?.SendMessage(name) == true:
                SceneManager.Frame();
                break;
            default:
                Console.WriteLine("Unknown command or button.");
                break;
        }
    }

    static void Print()
    {
        Console.WriteLine($"[{SceneManager.GetActiveScene().name}]");
        foreach (GameObject o in SceneManager.objects)
            Console.WriteLine($"  {o.name} ({o.transform.position.x:0.00}, {o.transform.position.y:0.00}) {o.components.OfType<Text>().FirstOrDefault()?.text}");
    }
}
