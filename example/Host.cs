// Does the engine's part: builds the scene, runs a frame of 1/50 s a line.
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

// Plays the engine's part over standard input: Load builds the scene, then each line runs as one
// frame through Frame, which prints the frame's Text labels and collider rotations as one line.
// Reading stops at the end of the stream or once a script calls Application.Quit.
Host.Load(0);
for (string line; !Application.quit && (line = Console.ReadLine()) != null;)
{
    Console.WriteLine(Host.Frame(line));
}

public static class Host
{
    static HashSet<MonoBehaviour> started = new();
    /// <summary>
    /// This query is lazy over the live scene, so each use sees objects added or removed since.
    /// </summary>
    static IEnumerable<MonoBehaviour> scripts = GameObject.scene.SelectMany(o => o.components);

    public static void Load(int level)
    {
        // Scripts reload through Application.LoadLevel, and the old scripts get OnDestroy before
        // the scene is cleared.
        Application.LoadLevel = Load;
        Send(scripts, "OnDestroy");
        GameObject.scene.Clear();
        new GameObject("InputField").AddComponent<InputField>();
        var game = new GameObject("UI").AddComponent<GameSystem>();
        (game.sum, game.count, game.clear, game.time) = (Label("sum"), Label("count"), Label("clear"), Label("time"));
        game.gameObject.AddComponent<Scoremanager>().TextFrame = Label("frame");
        new GameObject("Board").AddComponent<Player>().gameObject.AddComponent<Collider>();
        new GameObject("Ball").AddComponent<DestroyItem>();
        for (int i = 1; i <= 3; i++)
        {
            new GameObject("Item" + i, "Item").AddComponent<RotateItem>().gameObject.AddComponent<Collider>();
        }
    }

    static Text Label(string name) => new GameObject(name).AddComponent<Text>();

    public static string Frame(string line)
    {
        // started.Add is true only once per script, so each new script gets Start on its first
        // frame, before that frame's input and Update.
        Send(scripts.Where(started.Add), "Start");
        Input.key = Enum.IsDefined(typeof(KeyCode), line) ? Enum.Parse<KeyCode>(line) : KeyCode.None;
        if (line.StartsWith("hit "))
        {
            Send(GameObject.Find("Ball").components, "OnTriggerEnter", GameObject.Find(line[4..])?.GetComponent<Collider>());
        }
        else if (Input.key == KeyCode.None)
        {
            GameObject.Find("InputField").GetComponent<InputField>().text += line;
        }
        // A game paused at timeScale 0 gets deltaTime 0, and scale 1 gives 0.02.
        Time.deltaTime = 0.02f * Time.timeScale;
        Send(scripts, "Update");
        // Output follows scene order, and an unrotated collider prints as (0.000, 0.000, 0.000,
        // 1.000) for X, Y, Z, W, formatted in the current culture.
        return string.Join(" | ", from o in GameObject.scene
            from c in o.components
            where c is Text or Collider
            let r = o.transform.rotation
            select o.name + "=" + (c is Text t ? t.text : $"({r.X:F3}, {r.Y:F3}, {r.Z:F3}, {r.W:F3})"));
    }

    static void Send(IEnumerable<MonoBehaviour> scripts, string message, params object[] args)
    {
        // ToList takes a snapshot of the scripts, so a script that destroys objects or reloads
        // mid-send doesn't break the loop; exceptions thrown inside a script are printed and the
        // other scripts still run.
        foreach (MonoBehaviour script in scripts.ToList())
        {
            try
            {
                script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(script, args);
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine("error: " + e.InnerException.Message);
            }
        }
    }
}
