// The host's part for the scene SalaDeAula: builds it in code, in place of the scene file,
// runs its frames from typed commands and prints the screen.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Builds the SalaDeAula scene in code, advances it one frame at a time from typed commands, and
/// prints its state after each command. Main registers SalaDeAula and loads it, which clears the
/// object list and builds the scene. It then runs a zero-length frame and reads commands until
/// input ends or fim is set. Each command sets an axis or button, runs frames through Quadros and
/// Quadro, then prints through Tela. The static fields are filled by SalaDeAula and Npc at every
/// load and read by the command handlers and by Tela.
/// </summary>
public static class Program
{
    const string Ajuda = "Comandos: direita|esquerda|cima|baixo|espera [N], falar, aprovar, denunciar, repetir, sair";
    static readonly List<NpcTalk> npcs = new();
    static GameObject jogador, frameFinal;
    static Image fade;
    static Text relogio;
    static ControladorEvento evento;
    static bool fim;

    /// <summary>
    /// The static constructor runs once per process, so repeated Main calls, as in the tests, still
    /// add only one quitting handler.
    /// </summary>
    static Program() => Application.quitting += () => fim = true;

    public static void Main()
    {
        // Static state outlives a Main call, so a quit from an earlier run must not end this one
        // at once.
        fim = false;
        SceneManager.Register("SalaDeAula", SalaDeAula);
        SceneManager.LoadScene("SalaDeAula");
        // A frame with zero deltaTime runs Start on every behaviour, so the first screen shows the
        // started scene with no time passed.
        Quadro(0);
        Console.WriteLine(Ajuda);
        Tela();
        string linha;
        while (!fim && (linha = Console.ReadLine()) != null)
        {
            var partes = linha.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            // The count defaults to 1 when there is no second word or it is not an integer, so
            // "espera 60" gives 60 and "espera x" gives 1.
            int n = partes.Length > 1 && int.TryParse(partes[1], out var valor) ? valor : 1;
            switch (partes.FirstOrDefault())
            {
                case "direita": Quadros(n, "Horizontal", 1); break;
                case "esquerda": Quadros(n, "Horizontal", -1); break;
                case "cima": Quadros(n, "Vertical", 1); break;
                case "baixo": Quadros(n, "Vertical", -1); break;
                case "espera": Quadros(n, "Horizontal", 0); break;
                case "falar":
                    // RunFrame clears pressed buttons after Update, so the press lasts exactly
                    // this one frame.
                    Input.PressButton("Jump");
                    Quadros(1, "Horizontal", 0);
                    break;
                case "aprovar" or "denunciar":
                    // The approve and deny buttons only count while a balloon is open, so the
                    // first NPC with an active balloon is the target.
                    var npc = npcs.FirstOrDefault(t => t.BalaoFala.gameObject.activeSelf);
                    if (npc == null) Console.WriteLine("Nenhum balão aberto: não há botão para clicar.");
                    else if (partes[0] == "aprovar") npc.aprovaFrase();
                    else npc.reprovaFrase();
                    break;
                case "repetir" or "sair":
                    if (!frameFinal.activeSelf) Console.WriteLine("O painel do fim do dia não está aberto.");
                    else if (partes[0] == "sair") evento.exitApplication();
                    else
                    {
                        evento.Repeat();
                        // A zero-length frame lets any behaviour not yet started run Start before
                        // the screen is printed, without moving the clock.
                        Quadro(0);
                    }
                    break;
                default:
                    Console.WriteLine(Ajuda);
                    // Skips Tela, so an unknown command prints only the help line.
                    continue;
            }
            // A quit during this command ends the run without a last screen.
            if (!fim) Tela();
        }
    }

    // Each frame lasts 1/Application.targetFrameRate seconds, with the axis held at the value.
    static void Quadros(int n, string eixo, float valor)
    {
        Input.SetAxis(eixo, valor);
        for (int i = 0; i < n; i++) Quadro(1f / Application.targetFrameRate);
        // Resetting the axis keeps a direction from carrying into later frames, such as the frame
        // that "falar" runs.
        Input.SetAxis(eixo, 0);
    }

    static void Quadro(float segundos)
    {
        // Behaviours get elapsed time only from deltaTime: at 60 fps each frame is 1/60 s, so
        // "direita 60" is one second of walking.
        Time.deltaTime = segundos;
        SceneManager.RunFrame();
    }

    static void Tela()
    {
        var posicao = jogador.transform.position;
        Console.WriteLine($"{relogio.text} | {Application.targetFrameRate} fps");
        Console.WriteLine($"Jogador em ({posicao.x:0.00}, {posicao.y:0.00}), andando: {SimNao(jogador.GetComponent<Animator>().GetBool("Walk"))}, virado: {SimNao(jogador.GetComponent<SpriteRenderer>().flipX)}");
        foreach (var npc in npcs)
        {
            Console.Write($"NPC {npc.GetComponent<Animator>().GetInteger("NPCNumber")}: ícone {SimNao(npc.iconeAcao.gameObject.activeSelf)}");
            if (npc.BalaoFala.gameObject.activeSelf)
                Console.Write($", balão {(npc.BalaoFala.localPosition.y > 0 ? "acima" : "abaixo")}: \"{npc.CampoTextoFala.GetComponent<Text>().text}\"");
            Console.WriteLine();
        }
        Console.WriteLine($"ofensivas {evento.totalOfensivas.text}, acertos {evento.totalAcertos.text}, erros {evento.totalErros.text}");
        if (fade.gameObject.activeSelf) Console.WriteLine($"Fade {fade.color.a:0.00}");
        if (frameFinal.activeSelf) Console.WriteLine("== Fim do dia == repetir | sair");
    }

    static string SimNao(bool valor) => valor ? "sim" : "não";

    /// <summary>
    /// Objects are started and updated in the order they are created here, and the Tela fields are
    /// captured from them.
    /// </summary>
    static void SalaDeAula()
    {
        Objeto("Main Camera").AddComponent<CameraControll>();
        evento = Objeto("Controlador", "Controlador").AddComponent<ControladorEvento>();
        (evento.totalOfensivas, evento.totalAcertos, evento.totalErros) = (Texto("Ofensivas"), Texto("Acertos"), Texto("Erros"));
        frameFinal = Objeto("Fim do dia");
        frameFinal.SetActive(false);
        var relogioObjeto = Objeto("Relógio");
        relogioObjeto.AddComponent<AudioSource>();
        var controlador = relogioObjeto.AddComponent<ControladorRelogio>();
        (controlador.horaInicial, controlador.horaFinal, controlador.minutoFinal, controlador.velRelogio, controlador.frameFinal) = (7, 11, 30, 10, frameFinal);
        relogio = Texto("Hora", "Relogio");
        fade = Objeto("Fade", "Fade").AddComponent<Image>();
        jogador = Objeto("Jogador", "Player");
        // At speed 2, 60 frames at 60 fps move the player from x 0 to 2.00.
        jogador.AddComponent<Moviment>().velocidade = 2;
        jogador.AddComponent<Animator>();
        jogador.AddComponent<SpriteRenderer>();
        jogador.AddComponent<AnimationController>();
        jogador.AddComponent<Talk>();
        // The list is static and persists across loads, so old NPCs must go before new ones are
        // added.
        npcs.Clear();
        // Each ofensivas flag matches the phrase at the same index: NPC 1 has two, NPC 2 has one,
        // and the tests expect 3 in total.
        Npc(1, 2, new[] { "Você só tira nota boa porque é puxa-saco.", "Vamos estudar juntos para a prova?", "Ninguém quer você no nosso grupo." }, new[] { true, false, true });
        Npc(2, -2, new[] { "Adorei o seu desenho!", "Que roupa ridícula, hein?", "O intervalo hoje vai ser no pátio." }, new[] { false, true, false });
    }

    static void Npc(int numero, float x, string[] frases, bool[] ofensivas)
    {
        var npc = Objeto("NPC " + numero);
        // NPC 1 stands at x 2 and NPC 2 at x -2; the player at 1.50 is within distAcao 1 of NPC 1.
        npc.transform.position = new Vector3(x, 0, 0);
        npc.AddComponent<Animator>();
        npc.AddComponent<NPCAnimator>().NPCNumber = numero;
        var falas = npc.AddComponent<Frases>();
        (falas.frases, falas.ofensivas) = (frases, ofensivas);
        var talk = npc.AddComponent<NpcTalk>();
        (talk.iconeAcao, talk.BalaoFala, talk.CampoTextoFala, talk.distAcao) = (Objeto("Ícone").transform, Objeto("Balão").transform, Texto("Fala").transform, 1);
        npcs.Add(talk);
    }

    static GameObject Objeto(string nome, string tag = "Untagged") => new GameObject(nome) { tag = tag };

    static Text Texto(string nome, string tag = "Untagged") => Objeto(nome, tag).AddComponent<Text>();
}
