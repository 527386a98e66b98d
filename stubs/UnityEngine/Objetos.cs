// Stand-in for the Unity engine, not the engine: the objects of a scene and their components.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destruido;

        // Like the engine, a destroyed object compares equal to null.
        internal virtual bool Destruido => destruido;

        public static void Destroy(Object obj, float t = 0)
        {
            Motor.destruicoes.Add((obj, Motor.tempo + t));
        }

        public static bool operator ==(Object a, Object b)
        {
            bool semA = a is null || a.Destruido;
            bool semB = b is null || b.Destruido;
            return semA || semB ? semA && semB : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object outro)
        {
            return outro is Object objeto && this == objeto;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> componentes = new List<Component>();
        public string tag = "Untagged";
        public int layer;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Motor.objetos.Add(this);
        }

        public bool activeSelf { get; private set; } = true;

        public Transform transform { get; }

        public T AddComponent<T>() where T : Component, new()
        {
            // No Awake or OnEnable runs on adding, unlike Unity, which calls them at once on an
            // active object; the host here calls only Start and Update.
            T componente = new T();
            componente.gameObject = this;
            componentes.Add(componente);
            return componente;
        }

        public T GetComponent<T>()
        {
            return componentes.OfType<T>().FirstOrDefault();
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
            if (!value)
            {
                Motor.PararRotinas(this);
            }
        }

        public static GameObject Find(string name)
        {
            return Motor.objetos.FirstOrDefault(o => o.activeSelf && o.name == name);
        }

        // The host delivers collisions and triggers through this, as the physics would.
        public void SendMessage(string methodName, object value)
        {
            foreach (MonoBehaviour script in componentes.OfType<MonoBehaviour>().ToList())
            {
                // A script without the method is skipped silently, while Unity's SendMessage by
                // default logs an error when no script receives it.
                Motor.Chamar(script, methodName, value);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        internal override bool Destruido => destruido || gameObject.destruido;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Quaternion rotation;

        public Vector3 eulerAngles
        {
            get => rotation.eulerAngles;
            set => rotation = Quaternion.Euler(value.x, value.y, value.z);
        }
    }
}
