/*
 * Drives Program.Main with typed commands through a redirected Console and checks the printed
 * screens. Each test passes its whole input as one string, captures everything Main writes, and
 * asserts that fragments appear, usually in a given order. The frame counts are chosen against 60
 * fps, speed 2 and a clock moving 10 minutes per second.
 */
using System;
using System.IO;
using Xunit;

// Plays commands through example/ as a user types them; the stand-in's state is static, so one class, run in turn.
public class SalaDeAulaTests
{
    static string Jogar(string comandos)
    {
        // Replacing the reader makes Main stop when the commands run out, because ReadLine then
        // returns null.
        var tela = new StringWriter();
        Console.SetIn(new StringReader(comandos));
        Console.SetOut(tela);
        Program.Main();
        return tela.ToString();
    }

    static void EmOrdem(string tela, params string[] trechos)
    {
        int i = 0;
        foreach (var trecho in trechos)
        {
            // Each search starts after the end of the previous match, so the fragments must appear
            // in the given order, though other text may lie between them.
            i = tela.IndexOf(trecho, i);
            Assert.True(i >= 0, trecho);
            i += trecho.Length;
        }
    }

    [Fact]
    public void OJogadorAndaVelocidadePorSegundo() =>
        EmOrdem(Jogar("direita 60\nesquerda 30\ncima 60\nbaixo 30\n"), "(2.00, 0.00)", "(1.00, 0.00)", "(1.00, 2.00)", "(1.00, 1.00)");

    [Fact]
    public void AndarAnimaEViraOSprite() =>
        EmOrdem(Jogar("direita\nespera\nesquerda\nespera\ncima\ndireita\n"), "andando: sim, virado: não", "andando: não, virado: não",
            "andando: sim, virado: sim", "andando: não, virado: sim", "andando: sim, virado: sim", "andando: sim, virado: não");

    [Fact]
    public void CadaNpcTemSeuNumeroNoAnimator() => EmOrdem(Jogar(""), "NPC 1: ", "NPC 2: ");

    [Fact]
    public void ORelogioAndaVelRelogioMinutosPorSegundoA60Quadros() => Assert.Contains("Hora: 7h:10m | 60 fps", Jogar("espera 60\n"));

    [Fact]
    public void ORelogioPassaDe59MinutosParaAHoraSeguinte() => EmOrdem(Jogar("espera 350\nespera 5\n"), "Hora: 7h:58m", "Hora: 8h:0m");

    [Fact]
    public void OSinoTocaUmaVezEm7h15_9h30E11h30()
    {
        // 91 frames pass 15 minutes; the 1800 further frames go beyond 11h30, and the bell sounds
        // three times in all.
        var tela = Jogar("espera 91\nespera 1800\n");
        EmOrdem(tela, "AudioSource plays", "Hora: 7h:15m");
        Assert.Equal(3, tela.Split("AudioSource plays").Length - 1);
    }

    [Fact]
    public void NoFimDoDiaATelaEscureceEDepoisMostraOPainel()
    {
        // 1640 frames are 273 minutes, just past 11h30, so the fade is partway; 100 more frames
        // reach full fade and the panel.
        var tela = Jogar("espera 1640\nespera 100\n");
        EmOrdem(tela, "Fade 0.", "Fade 1.00", "== Fim do dia ==");
        // Only one piece of the output, split at each panel line, contains a partial fade.
        Assert.Single(tela.Split("Fim do dia"), parte => parte.Contains("Fade 0."));
    }

    [Fact]
    public void PertoDoNpcFalarMostraSuasFrasesEmOrdem() =>
        EmOrdem(Jogar("direita 45\nfalar\nfalar\nfalar\nfalar\nbaixo 15\nesquerda 60\n"), "NPC 1: ícone não", "NPC 1: ícone sim\n",
            "abaixo: \"Você só", "abaixo: \"Vamos", "abaixo: \"Ninguém", "abaixo: \"Você só", "acima: \"Você só", "NPC 1: ícone não\n");

    [Fact]
    public void AsFrasesOfensivasDosNpcsSaoContadasNoInicio() => Assert.Contains("ofensivas 3,", Jogar(""));

    [Fact]
    public void DenunciarContaAcertoUmaVezOuErro() =>
        EmOrdem(Jogar("denunciar\ndireita 45\nfalar\ndenunciar\ndenunciar\nfalar\ndenunciar\n"), "Nenhum balão aberto",
            "frase denunciada com sucesso.", "razão", "acertos 1, erros 0", "Esta frase já foi denunciada", "acertos 1, erros 0",
            "não disse nada", "acertos 1, erros 1");

    [Fact]
    public void AprovarUmaFraseOfensivaContaErroEPassaAProxima() =>
        EmOrdem(Jogar("direita 45\nfalar\naprovar\naprovar\n"), "\"Vamos", "erros 1", "\"Ninguém", "erros 1\n");

    [Fact]
    public void RepetirRecomecaODia() =>
        EmOrdem(Jogar("direita 45\nfalar\ndenunciar\nfalar\ndenunciar\nrepetir\nespera 1800\nrepetir\n"), "acertos 1, erros 1",
            "não está aberto", "== Fim do dia ==", "Hora: 7h:0m", "ofensivas 3, acertos 0, erros 0");

    [Fact]
    public void SairEncerraOPrograma() => Assert.DoesNotContain("Hora: 13h", Jogar("espera 1800\nsair\nespera 600\n"));
}
