/*
 * Tests drive the game's screens, including the intro, character choice, tutorial, slides, map
 * animations, map, lost-life screen, exit panel, sound toggle and ending. Each test builds a
 * controller with Monta, advances it with Rodar, and checks which objects are active, which
 * PlayerPrefs values were written and which scene name Carrega or CenaAtiva reports. PlayerPrefs
 * is the state the screens share: "Personagem" picks the character shown, "FaseAtual" picks the
 * region and the level scene, and "vidas", "QuantMoedas", "Intro" and the fragment keys are read
 * or cleared along the way. Most tests write these keys before calling Monta.
 */
using UnityEngine;
using Xunit;
using static UnityEngine.Motor;

public class TelasTests : Cena
{
    [Fact]
    public void Intro_mostra_o_video_depois_o_menu_e_pular_e_play_trocam_os_dois()
    {
        // btPular is switched on by hand so that BtPular's hiding of it can be checked at the end.
        // The Rodar calls add up to 0.4 and then 0.6, so the video must start inside that window.
        // They later add up to 140.4 and then 140.6, so the menu must replace the video inside
        // that window.
        ControllerIntro intro = Monta<ControllerIntro>();
        intro.btPular.SetActive(true);
        Rodar(0.4f);
        Assert.False(intro.vid1.activeSelf);
        Rodar(0.2f);
        Assert.True(intro.vid1.activeSelf);
        Assert.True(intro.video1.isPlaying);
        Rodar(139.8f);
        Assert.False(intro.menu.activeSelf);
        Rodar(0.2f);
        Assert.True(intro.menu.activeSelf);
        Assert.False(intro.vid1.activeSelf);

        // BtPlay hides the menu and writes Intro=1 at once. The video is stopped here so that the
        // isPlaying check after 0.6 can only pass if BtPlay starts it again.
        intro.BtPlay();
        Assert.False(intro.menu.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("Intro"));
        intro.video1.Stop();
        Rodar(0.6f);
        Assert.True(intro.vid1.activeSelf);
        Assert.True(intro.video1.isPlaying);

        // Skipping has to undo the replay completely: the video is hidden and stopped, the menu
        // returns, and the skip button itself is hidden.
        intro.BtPular();
        Assert.False(intro.vid1.activeSelf);
        Assert.False(intro.video1.isPlaying);
        Assert.True(intro.menu.activeSelf);
        Assert.False(intro.btPular.activeSelf);
    }

    [Fact]
    public void Resumo_da_intro_alterna_os_textos_fecha_no_x_e_continuar_vai_a_escolha()
    {
        ControllerIntro intro = Monta<ControllerIntro>();
        // The menu is switched on first so that BtResumo visibly hides it.
        intro.menu.SetActive(true);
        intro.BtResumo();
        Assert.False(intro.menu.activeSelf);
        Assert.True(intro.transcri.activeSelf);
        // The summary has two pages. Each page pairs one text with the button that leads to the
        // other page, and only one pair is active at a time.
        Assert.True(intro.texto1.activeSelf && intro.btMais.activeSelf);
        Assert.False(intro.texto2.activeSelf || intro.btMenos.activeSelf);
        intro.BtLerMais();
        Assert.True(intro.texto2.activeSelf && intro.btMenos.activeSelf);
        Assert.False(intro.texto1.activeSelf || intro.btMais.activeSelf);
        intro.BtLerMenos();
        Assert.True(intro.texto1.activeSelf && intro.btMais.activeSelf);
        Assert.False(intro.texto2.activeSelf || intro.btMenos.activeSelf);
        intro.BtX();
        Assert.False(intro.transcri.activeSelf);
        Assert.True(intro.menu.activeSelf);

        // Intro is reset to 0 so that the check below shows it was BtContinuar that wrote 1.
        PlayerPrefs.SetInt("Intro", 0);
        Assert.Equal("Escolha", Carrega(intro.BtContinuar));
        Assert.Equal(1, PlayerPrefs.GetInt("Intro"));
    }

    [Fact]
    public void Escolha_salva_o_personagem_e_abre_o_tutorial()
    {
        ControllerSelecao selecao = Monta<ControllerSelecao>();
        // Both buttons lead to the Tutorial scene. BtF stores Personagem=1 and BtM stores 0, and
        // the tutorial and map tests read these values.
        Assert.Equal("Tutorial", Carrega(selecao.BtF));
        Assert.Equal(1, PlayerPrefs.GetInt("Personagem"));
        Assert.Equal("Tutorial", Carrega(selecao.BtM));
        Assert.Equal(0, PlayerPrefs.GetInt("Personagem"));
    }

    ControllerTutorial Tutorial()
    {
        // Both characters get a Rigidbody2D and an Animator and are made active before their
        // scripts are added. This lets the test see which character the tutorial hides. A
        // GameObject named "Main Camera" is also created in the scene.
        ControllerTutorial tutorial = Monta<ControllerTutorial>();
        new GameObject("Main Camera");
        foreach (GameObject personagem in new[] { tutorial.PersonagemPrincipal, tutorial.PersonagemFeminino1 })
        {
            personagem.AddComponent<Rigidbody2D>();
            personagem.AddComponent<Animator>();
            personagem.SetActive(true);
        }
        // The characters' own Start sets the speed to 5 after the tutorial's.
        tutorial.PersonagemPrincipal.AddComponent<Personagem>();
        tutorial.PersonagemFeminino1.AddComponent<Feminino1>();
        return tutorial;
    }

    [Fact]
    public void Tutorial_congela_mostra_o_dialogo_os_controles_e_libera_o_movimento()
    {
        PlayerPrefs.SetInt("Personagem", 1);
        ControllerTutorial tutorial = Tutorial();
        // With Personagem=1, by 1.4 both static speeds are 0 and only the female character
        // remains, but the dialog box is still hidden. By 1.6 the dialog and its "Vamos" button
        // appear.
        Rodar(1.4f);
        Assert.Equal(0, Personagem.speed);
        Assert.Equal(0, Feminino1.speed);
        Assert.True(tutorial.PersonagemFeminino1.activeSelf);
        Assert.False(tutorial.PersonagemPrincipal.activeSelf);
        Assert.False(tutorial.caixaDialogo.activeSelf);
        Rodar(0.2f);
        Assert.True(tutorial.caixaDialogo.activeSelf);
        Assert.True(tutorial.ativaBtVamos.activeSelf);
        Assert.StartsWith("Antes de comerçarmos", tutorial.texto.text);
        Rodar(0.5f);

        // For Personagem=1 btVamos opens caixaTutorialFem2 and leaves caixaTutorial closed. The
        // next test checks the opposite case for the main character.
        tutorial.btVamos();
        Assert.False(tutorial.caixaDialogo.activeSelf);
        Assert.True(tutorial.caixaTutorialFem2.activeSelf);
        Assert.False(tutorial.caixaTutorial.activeSelf);
        tutorial.btFecharTutorial();
        Assert.False(tutorial.caixaTutorialFem2.activeSelf);
        Assert.True(tutorial.ativaBtFechar.activeSelf);
        // After the controls box is closed, the second dialog must appear between 0.9 and 1.1
        // later.
        Rodar(0.9f);
        Assert.False(tutorial.caixaDialogo.activeSelf);
        Rodar(0.2f);
        Assert.True(tutorial.caixaDialogo.activeSelf);
        Assert.StartsWith("Muito bem!", tutorial.texto.text);

        // Closing the last dialog gives both characters speed 5 again and shows the button that
        // ends the tutorial.
        tutorial.fecharCaixaDialogo();
        Assert.Equal(5, Personagem.speed);
        Assert.Equal(5, Feminino1.speed);
        Assert.True(tutorial.ativaBtFinalizarTutorial.activeSelf);
        // FaseAtual is set to 3 so that its reset to 0 by finalizarTutorial can be seen. The next
        // scene is "AnimaMapa1".
        PlayerPrefs.SetInt("FaseAtual", 3);
        Assert.Equal("AnimaMapa1", Carrega(tutorial.finalizarTutorial));
        Assert.Equal(0, PlayerPrefs.GetInt("FaseAtual"));
    }

    [Fact]
    public void Tutorial_do_personagem_principal_mostra_so_ele_e_seus_controles()
    {
        ControllerTutorial tutorial = Tutorial();
        // Personagem is not set here, and the test expects the main character to be shown and the
        // female one hidden by 1.6.
        Rodar(1.6f);
        Assert.True(tutorial.PersonagemPrincipal.activeSelf);
        Assert.False(tutorial.PersonagemFeminino1.activeSelf);
        tutorial.btVamos();
        Assert.True(tutorial.caixaTutorial.activeSelf);
        Assert.False(tutorial.caixaTutorialFem2.activeSelf);
    }

    [Fact]
    public void Aprenda_mostra_um_slide_por_vez_a_partir_do_primeiro()
    {
        Aprenda aprenda = Monta<Aprenda>();
        GameObject[] telas = { aprenda.Tela1, aprenda.Tela2, aprenda.Tela3, aprenda.Tela4, aprenda.Tela5, aprenda.Tela6 };
        // In each pass only the slide with the matching index may be active, and then btProximo
        // moves on. After the sixth btProximo, which is pressed on Tela6, one btAnterior has to
        // land on Tela5. So the test expects the extra press to stay on the last slide.
        Rodar(0.1f);
        for (int slide = 0; slide < 6; slide++)
        {
            for (int i = 0; i < 6; i++)
            {
                Assert.Equal(i == slide, telas[i].activeSelf);
            }
            aprenda.btProximo();
            Rodar(0.02f);
        }
        aprenda.btAnterior();
        Rodar(0.02f);
        Assert.True(aprenda.Tela5.activeSelf);
        Assert.False(aprenda.Tela6.activeSelf);
    }

    [Fact]
    public void Animacao_do_mapa_mostra_a_animacao_depois_o_marcador_e_abre_o_mapa()
    {
        PlayerPrefs.SetInt("Personagem", 1);
        PlayerPrefs.SetInt("FaseAtual", 3);
        Anima1 anima = Monta<Anima1>();
        // Timeline for Personagem=1: AnimacaoFem appears between 0.4 and 0.6 and is still on at
        // 2.4. By 2.6 it has given way to PosicaoAtualFem. FaseAtual is still 3 at 2.9, and by 3.1
        // it is 0 and "02 Mapa" is loaded.
        Rodar(0.4f);
        Assert.False(anima.AnimacaoFem.activeSelf);
        Rodar(0.2f);
        Assert.True(anima.AnimacaoFem.activeSelf);
        Assert.False(anima.Animacao.activeSelf);
        Rodar(1.8f);
        Assert.True(anima.AnimacaoFem.activeSelf);
        Rodar(0.2f);
        Assert.False(anima.AnimacaoFem.activeSelf);
        Assert.True(anima.PosicaoAtualFem.activeSelf);
        Assert.False(anima.PosicaoAtual.activeSelf);
        Rodar(0.3f);
        Assert.Equal(3, PlayerPrefs.GetInt("FaseAtual"));
        Rodar(0.2f);
        Assert.Equal(0, PlayerPrefs.GetInt("FaseAtual"));
        Assert.Equal("02 Mapa", CenaAtiva);
    }

    /// <summary>
    /// The five animation types differ, so the marker is read through reflection from a public
    /// field named PosicaoAtual that each T must have. FaseAtual starts at 9 so the value written
    /// can be seen. The marker must be on by 2.6, and by 3.0 the animation's own phase is saved and
    /// the map is loaded.
    /// </summary>
    static void AnimacaoSalvaAFase<T>(int fase) where T : MonoBehaviour, new()
    {
        PlayerPrefs.SetInt("FaseAtual", 9);
        GameObject posicao = (GameObject)typeof(T).GetField("PosicaoAtual").GetValue(Monta<T>());
        Rodar(2.6f);
        Assert.True(posicao.activeSelf);
        Rodar(0.4f);
        Assert.Equal(fase, PlayerPrefs.GetInt("FaseAtual"));
        Assert.Equal("02 Mapa", CenaAtiva);
    }

    [Fact]
    public void Cada_animacao_do_mapa_salva_a_sua_fase()
    {
        // Each animation stores its index: Anima1 stores 0 and Anima5 stores 4.
        AnimacaoSalvaAFase<Anima1>(0);
        AnimacaoSalvaAFase<Anima2>(1);
        AnimacaoSalvaAFase<Anima3>(2);
        AnimacaoSalvaAFase<Anima4>(3);
        AnimacaoSalvaAFase<Anima5>(4);
    }

    [Fact]
    public void Mapa_mostra_vidas_moedas_o_personagem_e_a_regiao_e_abre_a_fase()
    {
        PlayerPrefs.SetInt("Personagem", 1);
        PlayerPrefs.SetInt("vidas", 4);
        PlayerPrefs.SetInt("QuantMoedas", 17);
        PlayerPrefs.SetInt("FaseAtual", 2);
        // The text fields show the stored lives and coins, 4 and 17. With Personagem=1 only the
        // female HUD and marker are shown. FaseAtual 2 selects Centro-Oeste and its marker
        // position. Return then loads phase number FaseAtual+1, "03 Fase 03".
        ControllerMapa mapa = Monta<ControllerMapa>();
        Rodar(0.1f);
        Assert.Equal("4", mapa.vidas.text);
        Assert.Equal("17", mapa.moedas.text);
        Assert.True(mapa.HubFeminino1.activeSelf && mapa.PosicaoFeminino1.activeSelf);
        Assert.False(mapa.HubPersonagem.activeSelf || mapa.PosicaoPersonagem.activeSelf);
        Assert.Equal("Fase: Região Centro-Oeste", mapa.texto.text);
        Assert.Equal(new Vector3(-0.17f, -0.57f, 0), mapa.PosicaoFeminino1.transform.position);
        Input.Apertar(KeyCode.Return);
        Rodar(0.02f);
        Assert.Equal("03 Fase 03", CenaAtiva);
    }

    [Fact]
    public void Mapa_de_cada_fase_mostra_a_regiao_o_marcador_e_abre_a_fase_com_enter()
    {
        string[] regioes = { "Sul", "Sudeste", "Centro-Oeste", "Nordeste", "Norte" };
        Vector3[] marcadores = { new Vector3(0.17f, -2.82f, 0), new Vector3(1.30f, -1.39f, 0), new Vector3(-0.17f, -0.57f, 0), new Vector3(1.98f, 0.64f, 0), new Vector3(-0.84f, 1.69f, 0) };
        // "enter" stays held through the loop, so each new map loads its level within 0.02. For
        // example, fase 3 shows Nordeste, places the marker at (1.98, 0.64, 0) and loads "03 Fase
        // 04".
        Input.Apertar("enter");
        for (int fase = 0; fase < 5; fase++)
        {
            PlayerPrefs.SetInt("FaseAtual", fase);
            ControllerMapa mapa = Monta<ControllerMapa>();
            Rodar(0.02f);
            Assert.Equal("Fase: Região " + regioes[fase], mapa.texto.text);
            Assert.Equal(marcadores[fase], mapa.PosicaoPersonagem.transform.position);
            Assert.True(mapa.PosicaoPersonagem.activeSelf);
            Assert.Equal("03 Fase 0" + (fase + 1), CenaAtiva);
        }
        // The key is released before the last map is built, so that btInicio, not Enter, decides
        // the scene, which is "01 Menu".
        Input.Soltar("enter");
        Assert.Equal("01 Menu", Carrega(Monta<ControllerMapa>().btInicio));
    }

    [Fact]
    public void Tela_de_vida_perdida_mostra_o_personagem_e_as_vidas_e_reinicia_a_fase()
    {
        PlayerPrefs.SetInt("Personagem", 1);
        PlayerPrefs.SetInt("vidas", 2);
        // FaseAtual 12 is the step between 1 and 2, and it restarts "03 Fase 0201". Both life
        // labels show the stored 2.
        PlayerPrefs.SetInt("FaseAtual", 12);
        ControllerTelas telas = Monta<ControllerTelas>();
        Rodar(0.1f);
        Assert.True(telas.feminino1.activeSelf);
        Assert.False(telas.personagem.activeSelf);
        Assert.Equal("2", telas.quantVidas.text);
        Assert.Equal("2", telas.quantVidas2.text);
        Assert.Equal("03 Fase 0201", Carrega(telas.btRestart));
    }

    [Fact]
    public void Restart_volta_a_fase_salva_e_menu_zera_o_progresso_mas_nao_as_vidas()
    {
        // The two arrays pair each stored FaseAtual with the scene that btRestart loads. Values 0
        // to 5 map to "03 Fase 01" up to "03 Fase 06 Final".
        int[] fases = { 0, 1, 12, 2, 3, 4, 5 };
        string[] cenas = { "03 Fase 01", "03 Fase 02", "03 Fase 0201", "03 Fase 03", "03 Fase 04", "03 Fase 05", "03 Fase 06 Final" };
        ControllerTelas telas = Monta<ControllerTelas>();
        for (int i = 0; i < fases.Length; i++)
        {
            PlayerPrefs.SetInt("FaseAtual", fases[i]);
            Assert.Equal(cenas[i], Carrega(telas.btRestart));
        }

        // btMenu clears FaseAtual, QuantMoedas, FragmentoSul and Intro, but the test expects vidas
        // and FragmentoSudeste to keep 2.
        PlayerPrefs.SetInt("vidas", 2);
        PlayerPrefs.SetInt("QuantMoedas", 30);
        PlayerPrefs.SetInt("FragmentoSul", 1);
        PlayerPrefs.SetInt("FragmentoSudeste", 2);
        PlayerPrefs.SetInt("Intro", 1);
        Assert.Equal("01 Menu", Carrega(telas.btMenu));
        Assert.Equal(0, PlayerPrefs.GetInt("FaseAtual"));
        Assert.Equal(0, PlayerPrefs.GetInt("QuantMoedas"));
        Assert.Equal(0, PlayerPrefs.GetInt("FragmentoSul"));
        Assert.Equal(0, PlayerPrefs.GetInt("Intro"));
        Assert.Equal(2, PlayerPrefs.GetInt("vidas"));
        Assert.Equal(2, PlayerPrefs.GetInt("FragmentoSudeste"));
    }

    [Fact]
    public void Painel_de_sair_abre_fecha_e_volta_ao_menu()
    {
        Sair sair = Monta<Sair>();
        // abriTela shows the panel, nao hides it again, and voltar returns to "01 Menu".
        sair.abriTela();
        Assert.True(sair.mostra.activeSelf);
        sair.nao();
        Assert.False(sair.mostra.activeSelf);
        Assert.Equal("01 Menu", Carrega(sair.voltar));
    }

    [Fact]
    public void Som_liga_por_padrao_e_o_botao_desliga_e_salva()
    {
        // With no saved AudioOn the sound starts on at volume 0.5. Reading with default 1 checks
        // that the toggle really stored 0 and did not just leave the key unset.
        Som som = Monta<Som>();
        Rodar(0.02f);
        Assert.Equal(0.5f, AudioListener.volume);
        Assert.Equal("soundON", som.imagemSom.sprite.name);
        som.VolumeGame();
        Assert.Equal(0f, AudioListener.volume);
        Assert.Equal("soundOFF", som.imagemSom.sprite.name);
        Assert.Equal(0, PlayerPrefs.GetInt("AudioOn", 1));
        som.VolumeGame();
        Assert.Equal(0.5f, AudioListener.volume);
        Assert.Equal(1, PlayerPrefs.GetInt("AudioOn"));
    }

    [Fact]
    public void Som_salvo_desligado_comeca_desligado()
    {
        // A stored 0 makes the screen start muted, with the soundOFF sprite.
        PlayerPrefs.SetInt("AudioOn", 0);
        Som som = Monta<Som>();
        Rodar(0.02f);
        Assert.Equal(0f, AudioListener.volume);
        Assert.Equal("soundOFF", som.imagemSom.sprite.name);
    }

    [Fact]
    public void Final_chama_o_fim_que_zera_o_jogo_e_volta_ao_menu()
    {
        // ChamaTelaFinal keeps the active scene "Teste" at 6.4 and switches to "Fim" by 6.6.
        Monta<ChamaTelaFinal>();
        Rodar(6.4f);
        Assert.Equal("Teste", CenaAtiva);
        Rodar(0.2f);
        Assert.Equal("Fim", CenaAtiva);

        // The seven keys start at 2 and vidas starts at 1. Within 0.1 Fim sets all seven to 0 and
        // vidas to 3. The menu is loaded between 59.9 and 60.1.
        string[] chaves = { "FaseAtual", "QuantMoedas", "FragmentoSul", "FragmentoSudeste", "FragmentoCentro", "FragmentoNordeste", "Intro" };
        foreach (string chave in chaves)
        {
            PlayerPrefs.SetInt(chave, 2);
        }
        PlayerPrefs.SetInt("vidas", 1);
        Monta<Fim>();
        Rodar(0.1f);
        foreach (string chave in chaves)
        {
            Assert.Equal(0, PlayerPrefs.GetInt(chave));
        }
        Assert.Equal(3, PlayerPrefs.GetInt("vidas"));
        Rodar(59.8f);
        Assert.Equal("Fim", CenaAtiva);
        Rodar(0.2f);
        Assert.Equal("01 Menu", CenaAtiva);
    }
}
