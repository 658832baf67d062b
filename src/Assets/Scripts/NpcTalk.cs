/*
 * While the player is within distAcao, shows an action icon and registers this NPC with the
 * player's Talk component. It places the speech balloon below or above the NPC, depending on which
 * side the player is on. Each talk call moves cyclically through the lines in Frases. Approving or
 * reporting a line is scored through ControladorEvento against the offensive flags, and
 * denunciadas stops repeated reports of one line from scoring twice.
 */
using UnityEngine;
using UnityEngine.UI;

public class NpcTalk : MonoBehaviour
{
    public Transform iconeAcao;
    public Transform CampoTextoFala;
    public Transform BalaoFala;
    public float distAcao;
    private GameObject player;
    private int idMensagem;

    public bool[] denunciadas;
    private GameObject controlador;

    // Start is called before the first frame update
    void Start()
    {
        // One flag per line, so an offensive line counts as a correct report only the first time
        // it is reported.
        denunciadas = new bool[this.transform.GetComponent<Frases>().ofensivas.Length];
        controlador = GameObject.FindGameObjectWithTag("Controlador");

        iconeAcao.gameObject.SetActive(false);
        BalaoFala.gameObject.SetActive(false);
        player = GameObject.FindGameObjectWithTag("Player");
        // -1 means nothing has been said yet, so the first talk shows index 0.
        idMensagem = -1;
    }

    // Update is called once per frame
    void Update()
    {
        if(Vector3.Distance(this.transform.position, player.transform.position) < distAcao)
        {
            iconeAcao.gameObject.SetActive(true);
            player.GetComponent<Talk>().setNPC(this.transform.gameObject);

            if (player.transform.position.y >= this.transform.position.y)
            {
                BalaoFala.localPosition = new Vector3(0,-0.3f, 0);
            }
            else
            {
                
                BalaoFala.localPosition = new Vector3(0,0.35f, 0);
            }


        }else
        {
            iconeAcao.gameObject.SetActive(false);
            BalaoFala.gameObject.SetActive(false);
        }
    }

    public void talk()
    {
        // Wraps around: with three lines, the index goes 0, 1, 2, 0.
        if (idMensagem < (this.GetComponent<Frases>().frases.Length - 1))
        {
            idMensagem++;
            
        }else
        {
            idMensagem = 0;
        }

        int escolhaFrase = idMensagem;
        string fala = this.transform.GetComponent<Frases>().getFrase(escolhaFrase);
        BalaoFala.gameObject.SetActive(true);
        CampoTextoFala.GetComponent<Text>().text = fala;

    }

    public void aprovaFrase()
    {
        // Approving an offensive line counts as an error; either way, the next line is shown.
        if (GetComponent<Frases>().ofensivas[idMensagem])
        {
            controlador.GetComponent<ControladorEvento>().incrementaNumeroErros();
        }
        this.talk();
    }

    public void reprovaFrase()
    {
        if (GetComponent<Frases>().ofensivas[idMensagem])
        {
            if (!denunciadas[idMensagem])
            {
                controlador.GetComponent<ControladorEvento>().incrementaNumeroAcertos();
                denunciadas[idMensagem] = true;
                print("frase denunciada com sucesso.");

            } else
            {
                print("Esta frase já foi denunciada");
            }
            
            string fraseRetorno = this.transform.GetComponent<Frases>().denunciaCorreta();
            CampoTextoFala.GetComponent<Text>().text = fraseRetorno;
        } else
        {
            // Reporting an inoffensive line counts as an error, and the NPC answers with the
            // denial reply.
            controlador.GetComponent<ControladorEvento>().incrementaNumeroErros();
            string fraseRetorno = this.transform.GetComponent<Frases>().denunciaErrada();
            CampoTextoFala.GetComponent<Text>().text = fraseRetorno;
        }
    }

    
}
