/*
 * Plays each region's chest quiz, the saved-fragment start, the stage exits and the NPC.
 * PertoDoJogador places the player near a chest or NPC and AperteX opens it. Responde looks up the
 * shown question in Respostas and presses a right or wrong option by reflection, and
 * ErraETentaDeNovo and AcertaEFecha follow the timed screens. Fragment progress goes through
 * PlayerPrefs keys, and a chest whose key is already saved starts hidden, so the quiz loop clears
 * PlayerPrefs before each chest.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static UnityEngine.Motor;

public class RegioesTests : Cena
{
    // Each chest's three questions with the answer a player who knows the region gives.
    static readonly Dictionary<string, string> Respostas = new Dictionary<string, string>
    {
        ["Qual região do Brasil é o ponto de partida da sua jornada no jogo?"] = "Sul",
        ["Qual é o prato típico da Região Sul?"] = "Churrasco",
        ["Quais são os estados que compõem a Região Sul do Brasil?"] = "Paraná, Santa Catarina e Rio Grande do Sul",
        ["O que pode ser observado no primeiro cenário urbano da Região Sudeste?"] = " Uma cidade cheia de prédios, carros e latas de lixo",
        ["Qual é o famoso monumento que pode ser visto na praia de Copacabana no segundo cenário?"] = "Cristo Redentor",
        ["Qual é a capital do estado de São Paulo, que faz parte da Região Sudeste do Brasil?"] = "São Paulo",
        ["O que é comum encontrar nos campos da Região Centro-Oeste?"] = "Bois, vacas e pastos",
        ["Qual cidade é considerada a capital do Brasil e está localizada no Planalto Central da Região Centro-Oeste?"] = "Brasília",
        ["Além de bois, vacas e pastos, que outro elemento natural é comum nos campos da Região Centro-Oeste?"] = "Pantanal",
        ["Além da areia e dos coqueiros, o que é característico do primeiro cenário na Região Nordeste?"] = "Trio elétrico e guarda-chuvas de frevo",
        ["O que é encontrado no segundo cenário da Região Nordeste, representando uma paisagem mais seca?"] = "Árvores sem folhas e cactus",
        ["O que é típico do terceiro cenário na Região Nordeste, associado às festividades de São João?"] = " Fogueira de São João e bandeirinhas",
        ["O que é característico do cenário na Região Norte"] = "Floresta exuberante com diversos animais",
        ["Qual lenda pertencente à Região Norte é mencionada na introdução?"] = "Lenda do Boi-Bumbá",
        ["Qual é a lição ensinada pela região Norte, de acordo com a introdução?"] = "A harmonia entre homem e natureza é a essência da vida",
    };

    static void AperteX()
    {
        // Holds X for one 0.02 s frame, then releases it.
        Input.Apertar(KeyCode.X);
        Motor.Quadro(0.02f);
        Input.Soltar("x");
    }

    // A chest or the NPC at the origin, with the player's collider on playerLayer at the given
    // distance.
    static dynamic PertoDoJogador<T>(float distancia = 0.5f) where T : MonoBehaviour, new()
    {
        // The player is put at distancia + 0.5 on x: the default 0.5 gives x 1.0, close enough to
        // open, and 1.2 gives 1.7, which the far test expects to be out of reach.
        dynamic script = Monta<T>();
        script.playerLayer = (LayerMask)(1 << CamadaDoJogador);
        Jogador().transform.position = new Vector3(distancia + 0.5f, 0, 0);
        Rodar(0.02f);
        return script;
    }

    static Button Responde(dynamic bau, bool certo)
    {
        // Picks the first option whose match with the right answer equals certo and calls btResp1
        // to btResp4 by reflection. The question must be a key of Respostas and a fitting option
        // must exist; otherwise escolha is -1, no btResp0 is found and the call throws.
        Text[] opcoes = { bau.resp1, bau.resp2, bau.resp3, bau.resp4 };
        Button[] botoes = { bau.resp1bt, bau.resp2bt, bau.resp3bt, bau.resp4bt };
        string correta = Respostas[bau.pergunta.text];
        int escolha = Array.FindIndex(opcoes, opcao => (opcao.text == correta) == certo);
        bau.GetType().GetMethod("btResp" + (escolha + 1)).Invoke(bau, null);
        return botoes[escolha];
    }

    static void ErraETentaDeNovo(dynamic bau)
    {
        // A wrong answer turns the button red, plays errou and disables the button; telaErrou
        // shows between 1.9 and 2.1 s later, with the button white and usable again, and btTentar
        // shows a question from the set.
        Button botao = Responde(bau, false);
        Assert.Equal(Color.red, botao.GetComponent<Image>().color);
        Assert.True(bau.errou.isPlaying);
        Assert.False(botao.interactable);
        Rodar(1.9f);
        Assert.False(bau.telaErrou.activeSelf);
        Rodar(0.2f);
        Assert.True(bau.telaErrou.activeSelf);
        Assert.False(bau.telaPerguntas.activeSelf);
        Assert.True(botao.interactable);
        Assert.Equal(Color.white, botao.GetComponent<Image>().color);
        bau.btTentar();
        Assert.False(bau.telaErrou.activeSelf);
        Assert.True(bau.telaPerguntas.activeSelf);
        Assert.Contains((string)bau.pergunta.text, Respostas.Keys);
    }

    static void AcertaEFecha(dynamic bau, GameObject fragmento)
    {
        // A right answer turns the button green; after 2.1 s telaAcertou shows, btFechar restores
        // both speeds to 5 and shows the fragment, and the chest is removed one frame later.
        Button botao = Responde(bau, true);
        Assert.Equal(Color.green, botao.GetComponent<Image>().color);
        Assert.True(bau.acertou.isPlaying);
        Rodar(2.1f);
        Assert.True(bau.telaAcertou.activeSelf);
        Assert.False(bau.telaPerguntas.activeSelf);
        bau.btFechar();
        Assert.Equal(5, Personagem.speed);
        Assert.Equal(5, Feminino1.speed);
        Assert.False(bau.tela.activeSelf);
        Assert.True(fragmento.activeSelf);
        Rodar(0.02f);
        Assert.True(bau == null);
    }

    [Fact]
    public void Bau_abre_o_quiz_com_x_e_a_resposta_certa_da_o_fragmento()
    {
        // The speed is set first so the drop to 0 on opening shows.
        Personagem.speed = 5;
        BauSul bau = PertoDoJogador<BauSul>();
        Assert.True(bau.aperteX.activeSelf);
        Assert.True(bau.bau.activeSelf);
        Assert.False(bau.fragSul.activeSelf);
        AperteX();
        Assert.True(bau.tela.activeSelf && bau.telaPerguntas.activeSelf);
        Assert.Equal(0, Personagem.speed);
        Assert.Equal(0, Feminino1.speed);
        ErraETentaDeNovo(bau);
        AcertaEFecha(bau, bau.fragSul);
        Assert.Equal(1, PlayerPrefs.GetInt("FragmentoSul"));
    }

    // Opens fresh chests until each of its three questions has been answered right; a question
    // already answered right is answered wrong and drawn again.
    static void Quiz<T>(string campoDoFragmento, string chave, int valor) where T : MonoBehaviour, new()
    {
        HashSet<string> certas = new HashSet<string>();
        for (int vez = 0; certas.Count < 3 && vez < 100; vez++)
        {
            // PlayerPrefs are cleared each round because a saved fragment key would start the
            // chest hidden, as JaColetado shows; at most 100 rounds are tried.
            NovaCena();
            PlayerPrefs.DeleteAll();
            dynamic bau = PertoDoJogador<T>();
            AperteX();
            while (certas.Contains((string)bau.pergunta.text))
            {
                ErraETentaDeNovo(bau);
            }
            certas.Add((string)bau.pergunta.text);
            // The fragment is read from the public field named by campoDoFragmento; BauNorte
            // passes npc and no key, so no PlayerPrefs value is checked for it.
            AcertaEFecha(bau, (GameObject)typeof(T).GetField(campoDoFragmento).GetValue(bau));
            if (chave != null)
            {
                Assert.Equal(valor, PlayerPrefs.GetInt(chave));
            }
        }
        Assert.Equal(3, certas.Count);
    }

    [Fact]
    public void Cada_bau_aceita_a_resposta_certa_das_tres_perguntas_e_salva_o_seu_fragmento()
    {
        Quiz<BauSul>("fragSul", "FragmentoSul", 1);
        Quiz<BauSudeste>("fragSudeste", "FragmentoSudeste", 2);
        Quiz<BauCentroOeste>("fragCentroOeste", "FragmentoCentro", 3);
        Quiz<BauNordeste>("fragNordeste", "FragmentoNordeste", 4);
        Quiz<BauNorte>("npc", null, 0);
    }

    static void JaColetado<T>(string campoDoFragmento, string chave, int valor, string campoEscondido = "bau") where T : MonoBehaviour, new()
    {
        // With the key saved, the field named by campoEscondido (bau by default, frag for
        // FragmentoSertanejo) starts inactive and the fragment field active.
        PlayerPrefs.SetInt(chave, valor);
        T bau = Monta<T>();
        Rodar(0.02f);
        Assert.False(((GameObject)typeof(T).GetField(campoEscondido).GetValue(bau)).activeSelf);
        Assert.True(((GameObject)typeof(T).GetField(campoDoFragmento).GetValue(bau)).activeSelf);
    }

    [Fact]
    public void Bau_com_fragmento_salvo_comeca_escondido_com_o_fragmento_a_mostra()
    {
        JaColetado<BauSul>("fragSul", "FragmentoSul", 1);
        JaColetado<BauSudeste>("fragSudeste", "FragmentoSudeste", 2);
        JaColetado<BauCentroOeste>("fragCentroOeste", "FragmentoCentro", 3);
        JaColetado<BauNordeste>("fragNordeste", "FragmentoNordeste", 4);
        JaColetado<FragmentoSertanejo>("fragCentro", "FragmentoCentro", 3, "frag");
    }

    [Fact]
    public void Bau_e_npc_longe_do_jogador_nao_mostram_o_x_nem_abrem()
    {
        BauSul bau = PertoDoJogador<BauSul>(1.2f);
        controllerNPC npc = Monta<controllerNPC>();
        // The NPC reuses the chest's player mask, so both are checked against the player at x 1.7.
        npc.playerLayer = bau.playerLayer;
        Rodar(0.02f);
        AperteX();
        Assert.False(bau.aperteX.activeSelf);
        Assert.False(bau.tela.activeSelf);
        Assert.False(npc.aperteX.activeSelf);
        Assert.False(npc.dialogo1.activeSelf);
    }

    [Fact]
    public void Fragmento_sertanejo_coletado_mostra_o_fragmento_e_salva_o_centro()
    {
        FragmentoSertanejo fragmento = Monta<FragmentoSertanejo>();
        Rodar(0.02f);
        Assert.True(fragmento.frag.activeSelf);
        Assert.False(fragmento.fragCentro.activeSelf);
        // The touch saves 3 under FragmentoCentro, shows fragCentro with smoke and sound, and the
        // object is removed between 0.96 and 1.02 s later.
        Entra(fragmento.gameObject, Jogador());
        Assert.True(fragmento.fragCentro.activeSelf);
        Assert.True(fragmento.fumaca.activeSelf);
        Assert.True(fragmento.MusicColeta.isPlaying);
        Assert.Equal(3, PlayerPrefs.GetInt("FragmentoCentro"));
        Rodar(0.96f);
        Assert.False(fragmento == null);
        Rodar(0.06f);
        Assert.True(fragmento == null);
    }

    static void Saida<T>(string chave, int valor, int fase) where T : MonoBehaviour, new()
    {
        // One below the needed value shows texto2 for under 2.1 s with no scene change. With the
        // needed value the exit saves fase as FaseAtual, freezes both characters, swaps music for
        // musicWin and loads AnimaMapa plus fase + 1 between 9.9 and 10.1 s; for PassouFase,
        // FragmentoSul 1 gives FaseAtual 1 and AnimaMapa2.
        PlayerPrefs.SetInt(chave, valor - 1);
        dynamic saida = Monta<T>();
        GameObject jogador = Jogador();
        Rodar(0.02f);
        Entra(saida.gameObject, jogador);
        Assert.True(saida.texto2.activeSelf);
        Assert.False(saida.particulas.activeSelf);
        Rodar(2.1f);
        Assert.False(saida.texto2.activeSelf);
        Assert.Equal("Teste", CenaAtiva);

        PlayerPrefs.SetInt(chave, valor);
        // The music is started so the test can see the exit stop it.
        saida.music.Play();
        Personagem.speed = 5;
        Feminino1.speed = 5;
        Entra(saida.gameObject, jogador);
        Assert.Equal(fase, PlayerPrefs.GetInt("FaseAtual"));
        Assert.Equal(0, Personagem.speed);
        Assert.Equal(0, Feminino1.speed);
        Assert.True(saida.particulas.activeSelf && saida.texto1.activeSelf);
        Assert.False(saida.music.isPlaying);
        Assert.True(saida.musicWin.isPlaying);
        Rodar(9.9f);
        Assert.Equal("Teste", CenaAtiva);
        Rodar(0.2f);
        Assert.Equal("AnimaMapa" + (fase + 1), CenaAtiva);
        NovaCena();
    }

    [Fact]
    public void Saida_da_fase_pede_o_fragmento_e_com_ele_abre_a_proxima_regiao()
    {
        Saida<PassouFase>("FragmentoSul", 1, 1);
    }

    [Fact]
    public void Cada_saida_pede_o_seu_fragmento_e_da_a_sua_fase()
    {
        Saida<PassouDeFase2>("FragmentoSudeste", 2, 2);
        Saida<PassouDeFase3>("FragmentoCentro", 3, 3);
        Saida<PassouDeFase4>("FragmentoNordeste", 4, 4);
    }

    [Fact]
    public void Npc_abre_o_dialogo_com_x_fecha_ao_sair_e_leva_a_fase_final()
    {
        controllerNPC npc = PertoDoJogador<controllerNPC>();
        npc.hub.SetActive(true);
        Assert.True(npc.aperteX.activeSelf);
        AperteX();
        // X hides the hub while the dialogue is open; after closing and pressing X again, moving
        // the player to x 3 brings the hub back with the hint and the dialogue off.
        Assert.False(npc.hub.activeSelf);
        Assert.True(npc.dialogo1.activeSelf);
        npc.btFechar();
        Assert.False(npc.dialogo1.activeSelf);
        AperteX();
        GameObject.Find("Jogador").transform.position = new Vector3(3, 0, 0);
        Rodar(0.02f);
        Assert.True(npc.hub.activeSelf);
        Assert.False(npc.aperteX.activeSelf);
        Assert.False(npc.dialogo1.activeSelf);
        // btVamosLa loads the final stage.
        Assert.Equal("03 Fase 06 Final", Carrega(npc.btVamosLa));
    }
}
