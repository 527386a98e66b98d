using System;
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
        SceneManager.LoadScene("Teste");
        Motor.Quadro(0.02f);
        PlayerPrefs.DeleteAll();
        Input.DefinirEixo("Horizontal", 0);
    }

    protected static string CenaAtiva => SceneManager.GetActiveScene().name;

    protected static GameObject Objeto(string nome, bool ativo = false)
    {
        GameObject objeto = new GameObject(nome);
        objeto.SetActive(ativo);
        return objeto;
    }

    protected static T Novo<T>(string nome = "objeto") where T : Component, new()
    {
        return new GameObject(nome).AddComponent<T>();
    }

    protected static void Rodar(float segundos)
    {
        Motor.Rodar(segundos);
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
