/*
 * Drives the final stage through the duel. MontaFase builds the stage controller, the door, the
 * inactive boss and its head and front/back hitboxes, all wired to the same player, HUDs and
 * music. The helpers then touch the door, the head or the hitboxes and advance time. The door
 * brings in the boss and the second HUD, head touches take the boss's lives, and hitbox touches
 * take the player's duel lives. Losing all three duel lives ends the duel on the life-lost or
 * game-over screen, depending on the saved lives.
 */
using UnityEngine;
using Xunit;
using static UnityEngine.Motor;

public class FaseFinalTests : Cena
{
    ControllerFaseFinal fase;
    IniciaDuelo porta;
    InimigoBos boss;
    Cabeca cabeca;
    FrenteCosta frenteCosta;
    GameObject jogador;

    // The final stage as its scene holds it: HUD, door, the boss (off until the door calls it)
    // with its two points and its head and front/back hitboxes.
    void MontaFase()
    {
        fase = Monta<ControllerFaseFinal>();
        jogador = Jogador("PersonagemPrincipal");
        fase.PersonagemPrincipal = jogador;
        // hub1 and the stage music are switched on here so the tests can see the door turn them
        // off.
        fase.hub1.SetActive(true);
        fase.muscAtual.Play();

        boss = Monta<InimigoBos>();
        boss.gameObject.SetActive(false);
        // The boss patrols between pontoA at x 84 and pontoB at x 95 on its own height, starting
        // between them at 89.42; the head stomp test expects it back at exactly this spot.
        boss.transform.position = new Vector3(89.42f, -2.2137f, 1f);
        boss.pontoA.position = new Vector3(84f, -2.2137f, 1f);
        boss.pontoB.position = new Vector3(95f, -2.2137f, 1f);

        porta = Monta<IniciaDuelo>();
        // The door gets a collider because the tests check that touching the door disables it.
        porta.collider = porta.gameObject.AddComponent<BoxCollider2D>();
        porta.Inimigo = boss.gameObject;
        porta.hub1 = fase.hub1;
        porta.hub2 = fase.hub2;
        porta.music = fase.muscAtual;
        porta.placa.SetActive(true);

        cabeca = Monta<Cabeca>();
        cabeca.boss = boss.gameObject;
        cabeca.bossScript = boss;

        frenteCosta = Monta<FrenteCosta>();
        frenteCosta.personagemP = jogador;
        frenteCosta.personagemF1 = fase.PersonagemFeminino1;
    }

    void AbrePortaETrazBoss()
    {
        Colide(porta.gameObject, jogador);
        // After 3.1 s the boss is active but, per the patrol test, still at its start until about
        // 4 s after the touch.
        Rodar(3.1f);
    }

    void PerdeVidaDoDuelo()
    {
        Colide(frenteCosta.gameObject, jogador);
        // The exit after each touch lets the next call count as a new contact; the patrol test
        // shows that two touches without an exit cost only one life.
        frenteCosta.gameObject.SendMessage("OnCollisionExit2D", new Collision2D(jogador));
        Rodar(0.1f);
    }

    void PerdeODuelo(int vidas)
    {
        // Three lost duel lives end the duel: with 3 saved lives the test expects the life-lost
        // screen and 2 saved, with 1 the game-over screen and 0 saved.
        PlayerPrefs.SetInt("vidas", vidas);
        MontaFase();
        Rodar(0.1f);
        AbrePortaETrazBoss();
        PerdeVidaDoDuelo();
        PerdeVidaDoDuelo();
        PerdeVidaDoDuelo();
    }

    bool CoracoesCheios()
    {
        // True only when all six hearts show, the player's three and the boss's three.
        return porta.perV1.enabled && porta.perV2.enabled && porta.perV3.enabled
            && porta.bossV1.enabled && porta.bossV2.enabled && porta.bossV3.enabled;
    }

    [Fact]
    public void Nova_tentativa_depois_de_perder_o_duelo_comeca_com_vidas_cheias()
    {
        PerdeODuelo(3);
        Assert.Equal("TelaPerdeuVida", CenaAtiva);
        Assert.Equal(2, PlayerPrefs.GetInt("vidas"));
        // The restart button of the life-lost screen reloads the final stage.
        Assert.Equal("03 Fase 06 Final", Carrega(Monta<ControllerTelas>().btRestart));

        MontaFase();
        Rodar(0.1f);
        Assert.True(CoracoesCheios());
        AbrePortaETrazBoss();
        float inicio = boss.transform.position.x;
        // 5.1 s after the door touch the boss has left 89.42 toward pontoB and no heart has been
        // lost.
        Rodar(2f);
        Assert.Equal("03 Fase 06 Final", CenaAtiva);
        Assert.True(boss.gameObject.activeSelf);
        Assert.True(boss.transform.position.x > inicio);
        Assert.True(CoracoesCheios());

        // The new attempt counts from 3 again, so one touch leaves 2 and removes only the third
        // player heart without ending the duel.
        PerdeVidaDoDuelo();
        Assert.Equal(2, InimigoBos.vidasDoPlayer);
        Assert.False(porta.perV3.enabled);
        Assert.Equal("03 Fase 06 Final", CenaAtiva);
    }

    [Fact]
    public void Porta_traz_o_boss_que_patrulha_pisado_perde_vida_e_o_toque_devolve_o_jogador_ao_centro()
    {
        MontaFase();
        Rodar(0.1f);
        Assert.Equal(5, PlayerPrefs.GetInt("FaseAtual"));
        Assert.True(jogador.activeSelf && porta.ImgPerso.activeSelf && fase.ImGPerPrincipal.enabled);
        Assert.False(fase.PersonagemFeminino1.activeSelf || fase.ImGPerFeminino1.enabled);

        // Times from the door touch: hub2 comes on between 0.9 and 1.1 s, the boss appears by 3.1
        // s, stays at 89.42 until 4.0 s, stands at 95 by 6.0 s, is still there at 8.5 s, and is
        // back at 84, turned to 180 degrees, by 13.0 s.
        Colide(porta.gameObject, jogador);
        Assert.False(fase.muscAtual.isPlaying);
        Assert.True(porta.Porta.activeSelf && porta.portaSom.isPlaying);
        Assert.False(porta.collider.enabled || porta.placa.activeSelf);
        Rodar(0.9f);
        Assert.False(fase.hub2.activeSelf);
        Rodar(0.2f);
        Assert.True(fase.hub2.activeSelf && porta.music2.isPlaying);
        Assert.False(fase.hub1.activeSelf || boss.gameObject.activeSelf);
        Rodar(2f);
        Assert.True(boss.gameObject.activeSelf);
        Rodar(0.9f);
        Assert.Equal(89.42f, boss.transform.position.x);
        Rodar(2f);
        Assert.Equal(95f, boss.transform.position.x);
        Assert.True(boss.animBoss.GetBool("Parado"));
        Rodar(2.5f);
        Assert.Equal(95f, boss.transform.position.x);
        Rodar(4.5f);
        Assert.Equal(84f, boss.transform.position.x);
        Assert.Equal(180f, boss.transform.eulerAngles.y);

        // A head touch hides the boss at once; 1.02 s later it is back at its start with 2 lives
        // and the third boss heart off, and 2.5 s after that it moves again with the particles
        // gone.
        Colide(cabeca.gameObject, jogador);
        Assert.False(boss.gameObject.activeSelf);
        Assert.True(cabeca.bossLevouDano.isPlaying);
        Rodar(1.02f);
        Assert.Equal(2, InimigoBos.vidasDoBoss);
        Assert.True(boss.gameObject.activeSelf && cabeca.particulaBoss.activeSelf);
        Assert.Equal(new Vector3(89.42f, -2.2137f, 1f), boss.transform.position);
        Assert.False(porta.bossV3.enabled);
        Assert.True(porta.bossV2.enabled);
        Rodar(2.5f);
        Assert.False(cabeca.particulaBoss.activeSelf);
        Assert.NotEqual(89.42f, boss.transform.position.x);

        // Two touches without an exit count once: 3 player lives become 2, and the player is put
        // at (77.43, -0.07, 1) with particles that go off within 1.1 s.
        Colide(frenteCosta.gameObject, jogador);
        Colide(frenteCosta.gameObject, jogador);
        Assert.Equal(2, InimigoBos.vidasDoPlayer);
        Assert.Equal(new Vector3(77.43f, -0.07f, 1f), jogador.transform.position);
        Assert.True(frenteCosta.particulaPersonagem.activeSelf);
        Rodar(1.1f);
        Assert.False(frenteCosta.particulaPersonagem.activeSelf);
    }

    [Fact]
    public void Boss_sem_vidas_sai_e_vem_a_vitoria_e_jogador_sem_vidas_do_duelo_nem_do_jogo_perde()
    {
        MontaFase();
        Rodar(0.1f);
        AbrePortaETrazBoss();
        // Each stomp is followed by 3.1 s so the boss is back before the next one; the third takes
        // its last life.
        for (int pisada = 0; pisada < 3; pisada++)
        {
            Colide(cabeca.gameObject, jogador);
            Rodar(3.1f);
        }
        Assert.False(boss.gameObject.activeSelf);
        Assert.True(boss == null);
        // Victory brings hub1 back, shows fragFinal with the victory and collect music, stops the
        // stage music and sets both speeds to 0, without loading another scene.
        Assert.True(fase.hub1.activeSelf);
        Assert.False(fase.hub2.activeSelf);
        Assert.True(fase.fragFinal.activeSelf && fase.muscVitoria.isPlaying && fase.MusicColeta.isPlaying);
        Assert.False(fase.muscAtual.isPlaying);
        Assert.Equal(0, Personagem.speed);
        Assert.Equal(0, Feminino1.speed);
        Assert.Equal("Teste", CenaAtiva);

        // A fresh scene lets the same test also lose the duel on the last saved life.
        NovaCena();
        PerdeODuelo(1);
        Assert.Equal("TelaGameOver", CenaAtiva);
        Assert.Equal(0, PlayerPrefs.GetInt("vidas"));
    }
}
