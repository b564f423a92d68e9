// A stand-in for the Unity engine's scene manager and frame loop.

namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    // From the host: each scene's name and setup.
    public static (string name, Action setUp)[] buildList;
    public static List<GameObject> objects = new();
    static int active;
    static int? pending;

    public static (string name, int buildIndex) GetActiveScene() => (buildList[active].name, active);

    // It takes effect at the next frame, if in the build list.
    public static void LoadScene(int buildIndex) => pending = buildIndex;

    public static void LoadScene(string name) => LoadScene(Array.FindIndex(buildList, scene => scene.name == name));

    public static T FindObjectOfType<T>() => All<T>().FirstOrDefault();
    internal static IEnumerable<T> All<T>() => objects.SelectMany(o => o.components).OfType<T>();

    // One fixed step: a pending load and Start, FixedUpdate, OnTriggerEnter2D while colliders overlap, Update.
    public static void Frame(params Touch[] touches)
    {
        Input.touches = touches;
        if (pending is int index && index < buildList.Length)
        {
            (active, pending) = (index, null);
            objects.Clear();
            buildList[index].setUp();
            Time.timeSinceLevelLoad = 0;
            Send("Start");
        }
        Send("FixedUpdate");
        foreach (Collider2D a in All<Collider2D>())
            foreach (Collider2D b in All<Collider2D>().Where(b => b != a && a.Holds(b.transform.position, 0.5f)))
                a.GetComponent<MonoBehaviour>()?.SendMessage("OnTriggerEnter2D", b);
        Send("Update");
        Time.timeSinceLevelLoad += Time.deltaTime;
    }

    static void Send(string message) => All<MonoBehaviour>().ToList().ForEach(b => b.SendMessage(message));
}
