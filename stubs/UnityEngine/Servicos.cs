// Stand-in for the Unity engine, not the engine: saved preferences, input, the application,
// sound, animation and resources.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    // Kept in PlayerPrefs.txt beside the build; Save, or quitting the application, writes it.
    public static class PlayerPrefs
    {
        static readonly string arquivo = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
        static readonly Dictionary<string, int> valores = new Dictionary<string, int>();

        static PlayerPrefs()
        {
            if (File.Exists(arquivo))
            {
                foreach (string linha in File.ReadAllLines(arquivo))
                {
                    int igual = linha.LastIndexOf('=');
                    valores[linha.Substring(0, igual)] = int.Parse(linha.Substring(igual + 1));
                }
            }
            Application.quitting += Save;
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return valores.TryGetValue(key, out int valor) ? valor : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            valores[key] = value;
        }

        public static void Save()
        {
            File.WriteAllLines(arquivo, valores.Select(p => p.Key + "=" + p.Value));
        }

        public static void DeleteAll()
        {
            valores.Clear();
        }
    }

    public enum KeyCode
    {
        Return,
        X
    }

    // Keys and buttons are known by name (KeyCode.X is "x"); the host presses and releases them.
    public static class Input
    {
        static readonly Dictionary<string, float> eixos = new Dictionary<string, float>();
        static readonly Dictionary<string, int> apertados = new Dictionary<string, int>();

        public static float GetAxis(string axisName)
        {
            return eixos.TryGetValue(axisName, out float valor) ? valor : 0;
        }

        public static bool GetButtonDown(string buttonName)
        {
            return Desceu(buttonName);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return Desceu(Nome(key));
        }

        public static bool GetKey(string name)
        {
            return apertados.ContainsKey(name);
        }

        public static void DefinirEixo(string nome, float valor)
        {
            eixos[nome] = valor;
        }

        // Down reads true only in the first frame after the press.
        public static void Apertar(string nome)
        {
            apertados[nome] = Motor.quadro + 1;
        }

        public static void Apertar(KeyCode tecla)
        {
            Apertar(Nome(tecla));
        }

        public static void Soltar(string nome)
        {
            apertados.Remove(nome);
        }

        static bool Desceu(string nome)
        {
            return apertados.TryGetValue(nome, out int quadro) && quadro == Motor.quadro;
        }

        static string Nome(KeyCode tecla)
        {
            return tecla.ToString().ToLower();
        }
    }

    public static class Application
    {
        public static event Action quitting;

        public static void Quit()
        {
            quitting?.Invoke();
        }
    }

    // What sound and video share: they know whether they are playing.
    public class Reprodutor : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public class AudioSource : Reprodutor
    {
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    // A trigger is kept as a parameter that reads true once set.
    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> parametros = new Dictionary<string, bool>();

        public bool GetBool(string name)
        {
            return parametros.TryGetValue(name, out bool valor) && valor;
        }

        public void SetBool(string name, bool value)
        {
            parametros[name] = value;
        }

        public void SetTrigger(string name)
        {
            parametros[name] = true;
        }
    }

    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Behaviour
    {
        public Sprite sprite;
    }

    // Loads from the Resources folder beside the build: the PNG file of that name, or null.
    public static class Resources
    {
        public static T Load<T>(string path) where T : Object, new()
        {
            if (!File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png")))
            {
                return null;
            }
            return new T { name = path };
        }
    }
}
