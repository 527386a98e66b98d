// Stand-in for the Unity engine, not the engine: the UI, video, scene and scripting modules.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public class Image : Behaviour
    {
        public Color color = Color.white;
        public Sprite sprite;
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }
}

namespace UnityEngine.Video
{
    public class VideoPlayer : Reprodutor
    {
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    // A load takes effect at the end of the frame: the scene's objects go and the named scene is
    // the active one.
    public static class SceneManager
    {
        static string ativa = "";
        static string pendente;

        public static void LoadScene(string sceneName)
        {
            pendente = sceneName;
        }

        public static Scene GetActiveScene()
        {
            return new Scene { name = ativa };
        }

        internal static void AplicarCarga()
        {
            if (pendente == null)
            {
                return;
            }
            Motor.LimparCena();
            ativa = pendente;
            pendente = null;
        }
    }
}

namespace UnityEngine.Scripting
{
    // Sorte.cs names this namespace; the attribute is the one thing it holds.
    [System.AttributeUsage(System.AttributeTargets.All)]
    public class PreserveAttribute : System.Attribute
    {
    }
}
