/*
 * Checks the stage HUD controllers, coins, hazards, patrolling enemies, the luck block, the sun
 * and the teleport. Each is built alone with Monta, wired by hand and advanced with Rodar or
 * Motor.Quadro. State passes through PlayerPrefs keys such as vidas, QuantMoedas and FaseAtual,
 * and through the static speed fields of Personagem and Feminino1. Generic helpers run one check
 * over several component types. Some of them end with NovaCena so the next type starts in a fresh
 * scene.
 */
using UnityEngine;
using Xunit;
using static UnityEngine.Motor;

public class FaseTests : Cena
{
    [Fact]
    public void Hud_da_fase_salva_a_fase_mostra_o_personagem_e_troca_100_moedas_por_vida()
    {
        // Personagem 1 selects the second character: it is shown and the main one hidden, even
        // though the main one was switched on just before.
        PlayerPrefs.SetInt("Personagem", 1);
        PlayerPrefs.SetInt("vidas", 2);
        PlayerPrefs.SetInt("QuantMoedas", 40);
        dynamic hud = Monta<ControllerFase2>();
        hud.PersonagemPrincipal.SetActive(true);
        Rodar(0.02f);
        Assert.Equal(1, PlayerPrefs.GetInt("FaseAtual"));
        Assert.True(hud.PersonagemFeminino1.activeSelf);
        Assert.False(hud.PersonagemPrincipal.activeSelf);
        Assert.True(hud.ImGPerFeminino1.enabled);
        Assert.False(hud.ImGPerPrincipal.enabled);
        Assert.Equal("40", hud.quantMoedas.text);
        Assert.Equal("2", hud.quantVidas.text);

        // 99 coins do nothing; reaching 100 resets the count to 0, adds a life (2 to 3) and plays
        // musicVida, and the lives text shows 3 only after a further frame.
        PlayerPrefs.SetInt("QuantMoedas", 99);
        Rodar(0.02f);
        Assert.Equal("99", hud.quantMoedas.text);
        Assert.False(hud.musicVida.isPlaying);
        PlayerPrefs.SetInt("QuantMoedas", 100);
        Rodar(0.02f);
        Assert.Equal(0, PlayerPrefs.GetInt("QuantMoedas"));
        Assert.Equal(3, PlayerPrefs.GetInt("vidas"));
        Assert.True(hud.musicVida.isPlaying);
        Rodar(0.02f);
        Assert.Equal("3", hud.quantVidas.text);
    }

    static void HudDaFase<T>(int faseSalva) where T : MonoBehaviour, new()
    {
        // FaseAtual is preset to 99 so the check reads the number each HUD writes; 130 coins show
        // that an amount over 100 becomes one life and leaves 0 coins, not 30.
        PlayerPrefs.SetInt("FaseAtual", 99);
        PlayerPrefs.SetInt("vidas", 1);
        PlayerPrefs.SetInt("QuantMoedas", 130);
        dynamic hud = Monta<T>();
        Rodar(0.02f);
        Assert.Equal(faseSalva, PlayerPrefs.GetInt("FaseAtual"));
        Assert.True(hud.PersonagemPrincipal.activeSelf);
        Assert.True(hud.ImGPerPrincipal.enabled);
        Assert.False(hud.ImGPerFeminino1.enabled);
        Assert.Equal(0, PlayerPrefs.GetInt("QuantMoedas"));
        Assert.Equal(2, PlayerPrefs.GetInt("vidas"));
        Assert.True(hud.musicVida.isPlaying);
        NovaCena();
    }

    [Fact]
    public void Cada_hud_salva_a_sua_fase_e_da_vida_com_100_moedas_ou_mais()
    {
        // ControllerFase01 is expected to leave the preset 99 in place, and ControllerFase0201 to
        // write 12.
        HudDaFase<ControllerFase01>(99);
        HudDaFase<ControllerFase2>(1);
        HudDaFase<ControllerFase0201>(12);
        HudDaFase<ControllerFase03>(2);
        HudDaFase<ControllerFase4>(3);
        HudDaFase<ControllerFase05>(4);
    }

    [Fact]
    public void Moeda_soma_uma_some_toca_solta_fumaca_e_sai_em_1_segundo()
    {
        PlayerPrefs.SetInt("QuantMoedas", 7);
        moeda coin = Monta<moeda>();
        SpriteRenderer sprite = coin.gameObject.AddComponent<SpriteRenderer>();
        CircleCollider2D circulo = coin.gameObject.AddComponent<CircleCollider2D>();
        GameObject jogador = Jogador();
        Rodar(0.02f);
        // A touch by an object that isn't the player changes nothing; the player's touch adds one
        // coin (7 to 8) and hides the coin and its collider, and the coin is removed between 0.96
        // and 1.02 s later.
        Entra(coin.gameObject, new GameObject("Pedra").AddComponent<BoxCollider2D>().gameObject);
        Assert.Equal(7, PlayerPrefs.GetInt("QuantMoedas"));
        Entra(coin.gameObject, jogador);
        Assert.Equal(8, PlayerPrefs.GetInt("QuantMoedas"));
        Assert.False(sprite.enabled);
        Assert.False(circulo.enabled);
        Assert.True(coin.musicMoeda.isPlaying);
        Assert.True(coin.fumaca.activeSelf);
        Rodar(0.96f);
        Assert.False(coin == null);
        Rodar(0.06f);
        Assert.True(coin == null);
    }

    [Fact]
    public void Buraco_custa_uma_vida_e_mostra_a_tela_de_vida_perdida()
    {
        PlayerPrefs.SetInt("vidas", 3);
        Buraco buraco = Monta<Buraco>();
        Rodar(0.02f);
        Colide(buraco.gameObject, Jogador());
        // One Motor.Quadro after the fall is enough for the lives to drop from 3 to 2 and the
        // life-lost screen to load.
        Motor.Quadro(0.02f);
        Assert.Equal(2, PlayerPrefs.GetInt("vidas"));
        Assert.Equal("TelaPerdeuVida", CenaAtiva);
    }

    static void PerigoNaUltimaVida<T>() where T : MonoBehaviour, new()
    {
        // On the last life each hazard saves 0 and loads the game-over screen.
        PlayerPrefs.SetInt("vidas", 1);
        MonoBehaviour perigo = Monta<T>();
        perigo.gameObject.AddComponent<Rigidbody2D>();
        Rodar(0.02f);
        Colide(perigo.gameObject, Jogador());
        Motor.Quadro(0.02f);
        Assert.Equal(0, PlayerPrefs.GetInt("vidas"));
        Assert.Equal("TelaGameOver", CenaAtiva);
    }

    [Fact]
    public void Perigos_sem_vida_sobrando_salvam_zero_e_dao_fim_de_jogo()
    {
        PerigoNaUltimaVida<Buraco>();
        PerigoNaUltimaVida<Buraco01>();
        PerigoNaUltimaVida<Espinhos>();
        PerigoNaUltimaVida<Estaca>();
        PerigoNaUltimaVida<Serra>();
        // With 0 lives already saved, a spike touch keeps the count at 0 rather than taking it
        // below.
        PlayerPrefs.SetInt("vidas", 0);
        Espinhos espinhos = Monta<Espinhos>();
        Colide(espinhos.gameObject, Jogador());
        Assert.Equal(0, PlayerPrefs.GetInt("vidas"));
    }

    /// <summary>
    /// Patrulha sets the enemies' mask to 1 &lt;&lt; 9, which is 512, so only walls on this layer
    /// are seen.
    /// </summary>
    const int CamadaDaParede = 9;

    // A wall on the probes' layer across the line between them, or off it.
    static GameObject Parede(float x, int camada = CamadaDaParede)
    {
        GameObject parede = new GameObject("Parede");
        parede.layer = camada;
        parede.transform.position = new Vector3(x, 0, 0);
        parede.AddComponent<BoxCollider2D>().size = new Vector2(0.2f, 2);
        return parede;
    }

    static dynamic Patrulha<T>(float velocidade) where T : MonoBehaviour, new()
    {
        // The probes sit at x 1 and x -1 and the head point at y 0.5. Serra's speed is not set, so
        // the velocidade passed for it has to equal the speed it already has.
        dynamic inimigo = Monta<T>();
        MonoBehaviour script = inimigo;
        script.gameObject.AddComponent<Rigidbody2D>();
        script.gameObject.AddComponent<Animator>();
        inimigo.rigthCol.position = new Vector3(1, 0, 0);
        inimigo.leftCol.position = new Vector3(-1, 0, 0);
        inimigo.headPoint.position = new Vector3(0, 0.5f, 0);
        inimigo.layer = (LayerMask)(1 << CamadaDaParede);
        if (typeof(T) != typeof(Serra))
        {
            inimigo.speed = velocidade;
        }
        return inimigo;
    }

    static void ViraSoNaLinhaDaSonda<T>(float velocidade) where T : MonoBehaviour, new()
    {
        dynamic inimigo = Patrulha<T>(velocidade);
        Transform transform = inimigo.transform;
        // The wall at 3 is beyond the right probe during the run, and the one at 0.5 is on layer
        // 10, outside the mask, so after 0.5 s the enemy has passed 0.5 without turning; Serra at
        // 1.5, for example, is near 0.75.
        Parede(3);
        Parede(0.5f, CamadaDaParede + 1);
        Rodar(0.5f);
        Assert.Equal(velocidade, transform.GetComponent<Rigidbody2D>().velocity.x);
        Assert.True(transform.position.x > 0.5f);
        Assert.Equal(1f, transform.localScale.x);

        // A wall at 0.5 on layer 9 turns the enemy within one frame; switching that wall off again
        // leaves it turned and moving at -velocidade.
        GameObject parede = Parede(0.5f);
        Rodar(0.02f);
        Assert.Equal(-1f, transform.localScale.x);
        parede.SetActive(false);
        Rodar(0.02f);
        Assert.Equal(-1f, transform.localScale.x);
        Assert.Equal(-velocidade, transform.GetComponent<Rigidbody2D>().velocity.x);
        NovaCena();
    }

    [Fact]
    public void Serra_e_inimigos_patrulham_e_viram_onde_a_sonda_cruza_a_camada()
    {
        ViraSoNaLinhaDaSonda<Serra>(1.5f);
        ViraSoNaLinhaDaSonda<Cobra>(2.5f);
        ViraSoNaLinhaDaSonda<Fantasma>(2);
        ViraSoNaLinhaDaSonda<Lata>(2);
        ViraSoNaLinhaDaSonda<QueroQuero>(2);
    }

    static void PisadoOuTocado<T>() where T : MonoBehaviour, new()
    {
        PlayerPrefs.SetInt("vidas", 3);
        dynamic inimigo = Patrulha<T>(2);
        MonoBehaviour script = inimigo;
        GameObject jogador = Jogador();
        Rodar(0.02f);
        // A touch at 0.6, above the head point's 0.5, kills the enemy: the player bounces to a
        // vertical speed of 3, the enemy body turns kinematic and stops, and it is removed between
        // 0.96 and 1.02 s later, with lives still at 3.
        Colide(script.gameObject, jogador, 0.6f);
        Assert.Equal(3f, jogador.GetComponent<Rigidbody2D>().velocity.y);
        Assert.True(inimigo.die.isPlaying);
        Assert.False(inimigo.boxCollider2D.enabled);
        Assert.Equal(RigidbodyType2D.Kinematic, script.GetComponent<Rigidbody2D>().bodyType);
        Rodar(0.96f);
        Assert.Equal(0f, script.GetComponent<Rigidbody2D>().velocity.x);
        Assert.False(script == null);
        Rodar(0.06f);
        Assert.True(script == null);
        Assert.Equal(3, PlayerPrefs.GetInt("vidas"));

        for (int vidas = 2; vidas >= 1; vidas--)
        {
            PlayerPrefs.SetInt("vidas", vidas);
            script = Patrulha<T>(2);
            jogador = Jogador();
            Rodar(0.02f);
            // A touch at 0.4, below the head point, removes the player, and the 0.6 touch after it
            // costs nothing more: 2 lives become 1 on the life-lost screen, and 1 becomes 0 on the
            // game-over screen.
            Colide(script.gameObject, jogador, 0.4f);
            Colide(script.gameObject, jogador, 0.6f);
            Motor.Quadro(0.02f);
            Assert.True(jogador == null);
            Assert.Equal(vidas - 1, PlayerPrefs.GetInt("vidas"));
            Assert.Equal(vidas > 1 ? "TelaPerdeuVida" : "TelaGameOver", CenaAtiva);
        }
    }

    [Fact]
    public void Inimigo_pisado_morre_e_tocado_de_lado_tira_uma_vida_so()
    {
        PisadoOuTocado<Cobra>();
    }

    [Fact]
    public void Cada_inimigo_morre_pisado_e_tira_uma_vida_so_no_toque()
    {
        PisadoOuTocado<Fantasma>();
        PisadoOuTocado<Lata>();
        PisadoOuTocado<QueroQuero>();
        // A stomped QueroQuero also sets the animator's die flag and turns off its circle
        // collider.
        QueroQuero quero = Patrulha<QueroQuero>(2);
        Rodar(0.02f);
        Colide(quero.gameObject, Jogador(), 0.6f);
        Assert.True(quero.GetComponent<Animator>().GetBool("die"));
        Assert.False(quero.circleCollider2D.enabled);
    }

    [Fact]
    public void Bloco_da_sorte_gira_e_o_ultimo_sorteio_decide_o_premio()
    {
        // Five outcomes are tracked: index 0 for result 4, 1 and 2 for results 1 and 2, 3 for
        // result 3 with more than 50 coins and 4 for result 3 with 50 or fewer. Up to 300 rounds
        // run until all five have been seen.
        bool[] visto = new bool[5];
        for (int vez = 0; vez < 300 && System.Array.IndexOf(visto, false) >= 0; vez++)
        {
            // 80 coins are used until the above-50 case of result 3 has been seen, then 30 to
            // reach the other case.
            int moedas = visto[3] ? 30 : 80;
            PlayerPrefs.SetInt("vidas", 3);
            PlayerPrefs.SetInt("QuantMoedas", moedas);
            Sorte sorte = Monta<Sorte>();
            Rodar(0.02f);
            Assert.Equal("Sorte", sorte.bloco.sprite.name);
            GameObject jogador = Jogador();
            Colide(sorte.gameObject, jogador);
            Rodar(0.02f);
            // A second touch during the draw starts no other one.
            Colide(sorte.gameObject, jogador);
            // After 1.02 s the sprite shows one of Sorte1 to Sorte4 with no sound yet; 1.6 s later
            // the result is read from the digit after the five letters of Sorte.
            Rodar(1f);
            Assert.Matches("^Sorte[1-4]$", sorte.bloco.sprite.name);
            Assert.False(sorte.somBom.isPlaying || sorte.somRuim.isPlaying);
            Rodar(1.6f);
            int resultado = sorte.bloco.sprite.name[5] - '0';
            int vidas = PlayerPrefs.GetInt("vidas");
            int agora = PlayerPrefs.GetInt("QuantMoedas");
            // Results 1 and 2 play somBom, and 3 and 4 play somRuim. Result 1 adds a life, 2 adds
            // 50 coins and 4 changes nothing; 3 takes 80 coins down to 30, but with 30 coins it
            // takes a life and clears the coins.
            Assert.Equal(resultado <= 2, sorte.somBom.isPlaying);
            Assert.Equal(resultado >= 3, sorte.somRuim.isPlaying);
            if (resultado == 1)
            {
                Assert.Equal((4, moedas), (vidas, agora));
            }
            else if (resultado == 2)
            {
                Assert.Equal((3, moedas + 50), (vidas, agora));
            }
            else if (resultado == 3)
            {
                Assert.Equal(moedas > 50 ? (3, 30) : (2, 0), (vidas, agora));
            }
            else
            {
                Assert.Equal((3, moedas), (vidas, agora));
            }
            visto[resultado == 4 ? 0 : resultado == 3 && moedas <= 50 ? 4 : resultado] = true;
            NovaCena();
        }
        Assert.DoesNotContain(false, visto);
    }

    [Fact]
    public void Sol_fica_4_unidades_atras_do_personagem()
    {
        Sol sol = Monta<Sol>();
        // The sun takes the character's x minus 4 and keeps its own y and z: a character at x 10
        // gives (6, 5, 2).
        sol.transform.position = new Vector3(0, 5, 2);
        sol.personagem.transform.position = new Vector3(10, -1, 0);
        Rodar(0.02f);
        Assert.Equal(new Vector3(6, 5, 2), sol.transform.position);
    }

    [Fact]
    public void Teleporte_congela_mostra_o_efeito_e_leva_a_segunda_parte()
    {
        ChamaSegundaParte teleporte = Monta<ChamaSegundaParte>();
        Personagem.speed = 5;
        Feminino1.speed = 5;
        Rodar(0.02f);
        // The touch sets both speeds to 0 and starts the effect and sound, and the next scene
        // loads between 1.9 and 2.1 s after it.
        Entra(teleporte.gameObject, Jogador());
        Assert.Equal(0, Personagem.speed);
        Assert.Equal(0, Feminino1.speed);
        Assert.True(teleporte.efeito.activeSelf);
        Assert.True(teleporte.teleport.isPlaying);
        Rodar(1.9f);
        Assert.Equal("Teste", CenaAtiva);
        Rodar(0.2f);
        Assert.Equal("03 Fase 0201", CenaAtiva);
    }
}
