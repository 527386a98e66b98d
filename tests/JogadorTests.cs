/*
 * Runs both characters, Personagem and Feminino1, through the same movement and jump checks. Heroi
 * builds one with body, animator, collider and a camera object, Chao sends ground contacts on a
 * chosen layer, and Pula holds Jump for one 0.02 s frame. Input and time are driven by hand, so
 * each assertion reads the state after a known number of frames.
 */
using UnityEngine;
using Xunit;
using static UnityEngine.Motor;

public class JogadorTests : Cena
{
    GameObject camera;

    // A character as the stages hold it: body, animator and collider, its jump sound, and the
    // "Main Camera" it follows.
    dynamic Heroi(int personagem)
    {
        camera = new GameObject("Main Camera");
        MonoBehaviour script = personagem == 0 ? Monta<Personagem>() : Monta<Feminino1>();
        script.gameObject.tag = "player";
        script.gameObject.AddComponent<Rigidbody2D>();
        script.gameObject.AddComponent<Animator>();
        script.gameObject.AddComponent<BoxCollider2D>();
        dynamic heroi = script;
        heroi.ForcaPulo = 7f;
        return heroi;
    }

    static void Chao(dynamic heroi, bool entra, int camada = 8)
    {
        // Layer 8 is the default because only it counts as ground in the jump test; a contact on
        // layer 0 is ignored.
        GameObject chao = new GameObject("Chao");
        chao.layer = camada;
        ((GameObject)heroi.gameObject).SendMessage(entra ? "OnCollisionEnter2D" : "OnCollisionExit2D", new Collision2D(chao));
    }

    static void Pula()
    {
        Input.Apertar("Jump");
        Motor.Quadro(0.02f);
        Input.Soltar("Jump");
    }

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    public void Jogador_anda_com_o_eixo_vira_para_o_lado_e_a_camera_segue(int personagem)
    {
        dynamic heroi = Heroi(personagem);
        Rigidbody2D corpo = heroi.GetComponent<Rigidbody2D>();
        Animator animacao = heroi.GetComponent<Animator>();
        corpo.velocity = new Vector2(0, 2);
        // The horizontal speed is the axis times 5 (1 gives 5, -0.5 gives -2.5) while the vertical
        // speed is kept, and moving left turns the body to 180 degrees.
        Input.DefinirEixo("Horizontal", 1);
        Rodar(0.02f);
        Assert.Equal(5f, corpo.velocity.x);
        Assert.Equal(2f, corpo.velocity.y);
        Assert.Equal(0f, ((Transform)heroi.transform).eulerAngles.y);
        Assert.True(animacao.GetBool("Andando"));
        // After a second the camera sits 4 units ahead of and 1.5 above the character, to three
        // decimals.
        Rodar(1f);
        Vector3 posicao = heroi.transform.position;
        Assert.Equal(posicao.x + 4, camera.transform.position.x, 3);
        Assert.Equal(posicao.y + 1.5f, camera.transform.position.y, 3);

        Input.DefinirEixo("Horizontal", -0.5f);
        Rodar(0.02f);
        Assert.Equal(-2.5f, corpo.velocity.x);
        Assert.Equal(180f, ((Transform)heroi.transform).eulerAngles.y);
        Input.DefinirEixo("Horizontal", 0);
        Rodar(0.02f);
        Assert.Equal(0f, corpo.velocity.x);
        Assert.False(animacao.GetBool("Andando"));

        // After a jump the walking flag stays off even with the axis held.
        Pula();
        Input.DefinirEixo("Horizontal", 1);
        Rodar(0.02f);
        Assert.False(animacao.GetBool("Andando"));
    }

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    public void Pulo_do_chao_arma_um_so_pulo_no_ar_e_so_a_camada_8_e_chao(int personagem)
    {
        dynamic heroi = Heroi(personagem);
        Rigidbody2D corpo = heroi.GetComponent<Rigidbody2D>();
        AudioSource som = heroi.pulo;
        Rodar(0.02f);
        // Contacts are counted: after two ground entries the first exit leaves the character
        // grounded, an exit on layer 0 is ignored, and only the second exit makes EstaPulando
        // true.
        Chao(heroi, true);
        Chao(heroi, true);
        Pula();
        Assert.Equal(7f, corpo.velocity.y);
        Assert.True(som.isPlaying);
        Assert.True(heroi.GetComponent<Animator>().GetBool("Pulando"));

        Chao(heroi, false);
        Assert.False(heroi.EstaPulando);
        Chao(heroi, false, 0);
        Assert.False(heroi.EstaPulando);
        Chao(heroi, false);
        Assert.True(heroi.EstaPulando);
        som.Stop();
        // One more jump is allowed in the air, raising the vertical speed to 15; a second air jump
        // leaves it at 15.
        Pula();
        Assert.Equal(15f, corpo.velocity.y);
        Assert.True(som.isPlaying);
        Pula();
        Assert.Equal(15f, corpo.velocity.y);

        // Landing on layer 0 doesn't count; landing on layer 8 clears EstaPulando and Pulando, and
        // the next jump reads 22.
        Chao(heroi, true, 0);
        Assert.True(heroi.EstaPulando);
        Chao(heroi, true);
        Assert.False(heroi.EstaPulando);
        Assert.False(heroi.GetComponent<Animator>().GetBool("Pulando"));
        Pula();
        Assert.Equal(22f, corpo.velocity.y);
    }
}
