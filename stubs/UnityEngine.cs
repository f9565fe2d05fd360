// Stands in for the Unity engine.
global using Vector3 = System.Numerics.Vector3;
global using Quaternion = System.Numerics.Quaternion;

public static class UnityMath
{
    extension(Quaternion)
    {
        public static Quaternion Euler(float x, float y, float z) => Quaternion.CreateFromYawPitchRoll(y * MathF.PI / 180, x * MathF.PI / 180, z * MathF.PI / 180);
    }
}

namespace UnityEngine
{
    public class MonoBehaviour
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        /// <summary>
        /// This stub removes the object at once, while Unity defers destruction until after the
        /// current Update loop.
        /// </summary>
        public static void Destroy(GameObject obj) => GameObject.scene.Remove(obj);
    }

    public class Collider : MonoBehaviour { }

    public class GameObject
    {
        public static List<GameObject> scene = new();
        public string name, tag;
        public Transform transform = new();
        public List<MonoBehaviour> components = new();

        public GameObject(string name, string tag = "Untagged")
        {
            (this.name, this.tag) = (name, tag);
            scene.Add(this);
        }

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            components.Add(new T { gameObject = this });
            return (T)components.Last();
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public static GameObject Find(string path) => scene.Find(o => o.name == path.Trim('/'));

        public static GameObject[] FindGameObjectsWithTag(string tag) => scene.FindAll(o => o.tag == tag).ToArray();
    }

    public enum Space { World }

    public class Transform
    {
        public Quaternion rotation = Quaternion.Identity;

        public void Rotate(Vector3 eulers, Space relativeTo) => rotation = Quaternion.Euler(eulers.X, eulers.Y, eulers.Z) * rotation;
    }

    public static class Time
    {
        public static float timeScale = 1, deltaTime;
    }

    public enum KeyCode { None, Return, R, Escape }

    public static class Input
    {
        public static KeyCode key;
        public static bool GetKey(KeyCode k) => k == key;
        /// <summary>
        /// In this stub it is the same as GetKey, while Unity gives true only on the frame the key
        /// is pressed.
        /// </summary>
        public static bool GetKeyDown(KeyCode k) => k == key;
    }

    public static class Application
    {
        public static Action<int> LoadLevel;
        public static bool quit;
        public static void Quit() => quit = true;
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text = "";
    }

    public class InputField : MonoBehaviour
    {
        public string text = "";
    }
}
