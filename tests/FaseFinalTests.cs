using UnityEngine;
using UnityEngine.UI;
using Xunit;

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
        jogador = Jogador("PersonagemPrincipal");
        fase = Novo<ControllerFaseFinal>("ControllerFaseFinal");
        fase.quantMoedas = Novo<Text>();
        fase.quantVidas = Novo<Text>();
        fase.musicVida = Novo<AudioSource>();
        fase.PersonagemPrincipal = jogador;
        fase.PersonagemFeminino1 = Objeto("Feminino1");
        fase.ImGPerPrincipal = Novo<Image>();
        fase.ImGPerFeminino1 = Novo<Image>();
        fase.fragFinal = Objeto("FragmentoFinal");
        fase.muscVitoria = Novo<AudioSource>();
        fase.muscAtual = Novo<AudioSource>();
        fase.MusicColeta = Novo<AudioSource>();
        fase.hub1 = Objeto("Hub1", true);
        fase.hub2 = Objeto("Hub2");
        fase.muscAtual.Play();

        boss = Novo<InimigoBos>("Boss");
        boss.gameObject.SetActive(false);
        boss.transform.position = new Vector3(89.42f, -2.2137f, 1f);
        boss.pontoA = Novo<Transform>("PontoA");
        boss.pontoA.position = new Vector3(84f, -2.2137f, 1f);
        boss.pontoB = Novo<Transform>("PontoB");
        boss.pontoB.position = new Vector3(95f, -2.2137f, 1f);
        boss.animBoss = boss.gameObject.AddComponent<Animator>();

        porta = Novo<IniciaDuelo>("Porta");
        porta.collider = porta.gameObject.AddComponent<BoxCollider2D>();
        porta.Porta = Objeto("PortaFechada");
        porta.Inimigo = boss.gameObject;
        porta.hub1 = fase.hub1;
        porta.hub2 = fase.hub2;
        porta.ImgPerso = Objeto("ImgPerso");
        porta.ImgF1 = Objeto("ImgF1");
        porta.portaSom = Novo<AudioSource>();
        porta.music = fase.muscAtual;
        porta.music2 = Novo<AudioSource>();
        porta.placa = Objeto("Placa", true);
        porta.perV1 = Novo<Image>();
        porta.perV2 = Novo<Image>();
        porta.perV3 = Novo<Image>();
        porta.bossV1 = Novo<Image>();
        porta.bossV2 = Novo<Image>();
        porta.bossV3 = Novo<Image>();

        cabeca = Novo<Cabeca>("Cabeca");
        cabeca.boss = boss.gameObject;
        cabeca.bossScript = boss;
        cabeca.particulaBoss = Objeto("ParticulaBoss");
        cabeca.bossLevouDano = Novo<AudioSource>();

        frenteCosta = Novo<FrenteCosta>("FrenteCosta");
        frenteCosta.personagemP = jogador;
        frenteCosta.personagemF1 = fase.PersonagemFeminino1;
        frenteCosta.personagemLevouDano = Novo<AudioSource>();
        frenteCosta.particulaPersonagem = Objeto("ParticulaPersonagem");
    }

    void AbrePortaETrazBoss()
    {
        Colide(porta.gameObject, jogador);
        Rodar(3.1f);
    }

    void PerdeVidaDoDuelo()
    {
        Colide(frenteCosta.gameObject, jogador);
        frenteCosta.gameObject.SendMessage("OnCollisionExit2D", new Collision2D(jogador));
        Rodar(0.1f);
    }

    bool CoracoesCheios()
    {
        return porta.perV1.enabled && porta.perV2.enabled && porta.perV3.enabled
            && porta.bossV1.enabled && porta.bossV2.enabled && porta.bossV3.enabled;
    }

    [Fact]
    public void Nova_tentativa_depois_de_perder_o_duelo_comeca_com_vidas_cheias()
    {
        PlayerPrefs.SetInt("vidas", 3);
        MontaFase();
        Rodar(0.1f);
        AbrePortaETrazBoss();
        PerdeVidaDoDuelo();
        PerdeVidaDoDuelo();
        PerdeVidaDoDuelo();
        Assert.Equal("TelaPerdeuVida", CenaAtiva);

        ControllerTelas telas = Novo<ControllerTelas>();
        telas.personagem = Objeto("Personagem");
        telas.feminino1 = Objeto("Feminino1");
        telas.quantVidas = Novo<Text>();
        telas.quantVidas2 = Novo<Text>();
        Assert.Equal("03 Fase 06 Final", Carrega(telas.btRestart));

        MontaFase();
        Rodar(0.1f);
        Assert.True(CoracoesCheios());
        AbrePortaETrazBoss();
        float inicio = boss.transform.position.x;
        Rodar(2f);
        Assert.Equal("03 Fase 06 Final", CenaAtiva);
        Assert.True(boss.gameObject.activeSelf);
        Assert.True(boss.transform.position.x > inicio);
        Assert.True(CoracoesCheios());

        PerdeVidaDoDuelo();
        Assert.Equal(2, InimigoBos.vidasDoPlayer);
        Assert.False(porta.perV3.enabled);
        Assert.Equal("03 Fase 06 Final", CenaAtiva);
    }
}
