/*
 * Checks the main menu controller: the lives it sets on start, when Continue becomes usable, the
 * new-game confirmation that clears progress, and the scene each button loads. PlayerPrefs are set
 * before the menu is built, and Carrega reads the scene a button loads.
 */
using System;
using UnityEngine;
using Xunit;
using static UnityEngine.Motor;

public class MenuTests : Cena
{
    [Fact]
    public void Menu_da_vidas_libera_continuar_com_a_intro_e_novo_jogo_zera_tudo()
    {
        PlayerPrefs.SetInt("FragmentoSul", 1);
        PlayerPrefs.SetInt("FragmentoNordeste", 4);
        PlayerPrefs.SetInt("QuantMoedas", 40);
        PlayerPrefs.SetInt("FaseAtual", 3);
        ControllerMenuScript menu = Monta<ControllerMenuScript>();
        Rodar(0.1f);
        // With no lives saved the menu writes 3; Continue stays off and gray until Intro is 1, and
        // it turns white after the next frame.
        Assert.Equal(3, PlayerPrefs.GetInt("vidas"));
        Assert.False(menu.continuar.interactable);
        Assert.Equal(Color.gray, menu.btContinuarCor.color);

        PlayerPrefs.SetInt("Intro", 1);
        Rodar(0.02f);
        Assert.True(menu.continuar.interactable);
        Assert.Equal(Color.white, menu.btContinuarCor.color);

        menu.btNovoJogo();
        Assert.True(menu.submenuNovojogo.activeSelf);
        menu.btNao();
        Assert.False(menu.submenuNovojogo.activeSelf);
        menu.btNovoJogo();
        // Lives are set to 1 before confirming so the reset to 3 shows; all six progress keys read
        // 0 afterwards, including two that were never set.
        PlayerPrefs.SetInt("vidas", 1);
        Assert.Equal("Intro", Carrega(menu.btSim));
        Assert.Equal(3, PlayerPrefs.GetInt("vidas"));
        foreach (string chave in new[] { "FaseAtual", "QuantMoedas", "FragmentoSul", "FragmentoSudeste", "FragmentoCentro", "FragmentoNordeste" })
        {
            Assert.Equal(0, PlayerPrefs.GetInt(chave));
        }
    }

    [Fact]
    public void Menu_mantem_vidas_que_ainda_restam()
    {
        PlayerPrefs.SetInt("vidas", 2);
        Monta<ControllerMenuScript>();
        Rodar(0.1f);
        Assert.Equal(2, PlayerPrefs.GetInt("vidas"));
    }

    [Fact]
    public void Botoes_do_menu_levam_a_cada_cena_e_sair_fecha_o_jogo()
    {
        ControllerMenuScript menu = Monta<ControllerMenuScript>();
        PlayerPrefs.SetInt("FaseAtual", 5);
        // Continue follows FaseAtual: 5 loads the final stage, 12 the 0201 stage and 4 the map.
        Assert.Equal("03 Fase 06 Final", Carrega(menu.btContinuar));
        PlayerPrefs.SetInt("FaseAtual", 12);
        Assert.Equal("03 Fase 0201", Carrega(menu.btContinuar));
        PlayerPrefs.SetInt("FaseAtual", 4);
        Assert.Equal("02 Mapa", Carrega(menu.btContinuar));
        Assert.Equal("01 Sobre", Carrega(menu.btSobre));
        Assert.Equal("01 Aprenda", Carrega(menu.btAprenda));
        Assert.Equal("01 Creditos", Carrega(menu.btCreditos));

        bool saiu = false;
        Action marca = () => saiu = true;
        Application.quitting += marca;
        menu.btSair();
        // The handler is removed right after the call so it doesn't stay attached for later tests.
        Application.quitting -= marca;
        Assert.True(saiu);
    }
}
