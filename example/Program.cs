// The start: does the engine's part for the first scene the game opens, the main menu "01 Menu".
// It builds the scene from the real scripts, runs its frames, shows what the screen shows, then
// presses Novo jogo and Sim as a player would.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

Console.WriteLine("Progresso salvo: FaseAtual " + PlayerPrefs.GetInt("FaseAtual") + ", vidas " + PlayerPrefs.GetInt("vidas"));
SceneManager.LoadScene("01 Menu");
Motor.Quadro(0.02f);

ControllerMenuScript menu = new GameObject("Menu").AddComponent<ControllerMenuScript>();
menu.submenuNovojogo = new GameObject("Submenu Novo jogo");
menu.submenuNovojogo.SetActive(false);
menu.continuar = new GameObject("Continuar").AddComponent<Button>();
menu.btContinuarCor = menu.continuar.gameObject.AddComponent<Image>();
Som som = new GameObject("Som").AddComponent<Som>();
som.imagemSom = new GameObject("Icone do som").AddComponent<Image>();

Motor.Rodar(0.5f);
Console.WriteLine("Cena: " + SceneManager.GetActiveScene().name);
Console.WriteLine("Vidas: " + PlayerPrefs.GetInt("vidas"));
Console.WriteLine("Continuar ativo: " + (menu.continuar.interactable ? "sim" : "não"));
Console.WriteLine("Som: " + som.imagemSom.sprite.name);

menu.btNovoJogo();
menu.btSim();
Motor.Quadro(0.02f);
Console.WriteLine("Novo jogo > Sim");
Console.WriteLine("Cena: " + SceneManager.GetActiveScene().name);
Console.WriteLine("FaseAtual: " + PlayerPrefs.GetInt("FaseAtual") + ", vidas: " + PlayerPrefs.GetInt("vidas"));

// Closing the game saves the preferences, as the engine does on quit.
Application.Quit();
