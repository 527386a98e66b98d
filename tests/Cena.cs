using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The stand-in keeps static state (prefs, scene, clock), so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The host's part for a test: each test starts on an empty scene with no saved preferences, builds
/// its objects as a scene would hold them and runs frames.
/// </summary>
public abstract class Cena
{
    protected Cena()
    {
        NovaCena();
        PlayerPrefs.DeleteAll();
        Input.DefinirEixo("Horizontal", 0);
    }

    protected static void NovaCena()
    {
        SceneManager.LoadScene("Teste");
        Motor.Quadro(0.02f);
    }

    protected static string CenaAtiva => SceneManager.GetActiveScene().name;

    protected const int CamadaDoJogador = 3;

    /// <summary>
    /// A player as the stages hold it: tagged "player", on its own layer, with a body and a collider.
    /// </summary>
    protected static GameObject Jogador(string nome = "Jogador")
    {
        GameObject jogador = new GameObject(nome);
        jogador.tag = "player";
        jogador.layer = CamadaDoJogador;
        jogador.AddComponent<Rigidbody2D>();
        jogador.AddComponent<BoxCollider2D>();
        return jogador;
    }

    /// <summary>
    /// A collision of the player with the object, delivered as the physics would.
    /// </summary>
    protected static void Colide(GameObject objeto, GameObject jogador, float alturaDoContato = 0)
    {
        objeto.SendMessage("OnCollisionEnter2D", new Collision2D(jogador, new Vector2(jogador.transform.position.x, alturaDoContato)));
    }

    protected static void Entra(GameObject objeto, GameObject jogador)
    {
        objeto.SendMessage("OnTriggerEnter2D", jogador.GetComponent<Collider2D>());
    }

    /// <summary>
    /// The script on a new object, with each public field the scene fills: a GameObject field gets
    /// an inactive object named after it, a component field a new component of its type on an
    /// object of its own (a button with its image). The test sets what the scene holds otherwise.
    /// </summary>
    protected static T Monta<T>() where T : MonoBehaviour, new()
    {
        T script = new GameObject(typeof(T).Name).AddComponent<T>();
        foreach (FieldInfo campo in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            Type tipo = campo.FieldType;
            if (tipo == typeof(GameObject))
            {
                GameObject objeto = new GameObject(campo.Name);
                objeto.SetActive(false);
                campo.SetValue(script, objeto);
            }
            else if (tipo == typeof(Transform))
            {
                campo.SetValue(script, new GameObject(campo.Name).transform);
            }
            else if (typeof(Component).IsAssignableFrom(tipo) && !tipo.IsAbstract && !typeof(MonoBehaviour).IsAssignableFrom(tipo))
            {
                GameObject objeto = new GameObject(campo.Name);
                campo.SetValue(script, typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(tipo).Invoke(objeto, null));
                if (tipo == typeof(UnityEngine.UI.Button))
                {
                    objeto.AddComponent<UnityEngine.UI.Image>();
                }
            }
        }
        return script;
    }

    /// <summary>
    /// Presses a button and runs the frame, then tells the scene that is active.
    /// </summary>
    protected static string Carrega(Action botao)
    {
        botao();
        Motor.Quadro(0.02f);
        return CenaAtiva;
    }
}
