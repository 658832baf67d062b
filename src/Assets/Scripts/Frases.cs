/*
 * Holds an NPC's lines and a parallel array of flags marking which lines are offensive. At start
 * it reports each offensive line to the ControladorEvento on the object tagged Controlador, so the
 * total is known from the beginning.
 */
using UnityEngine;
using UnityEngine.UI;

public class Frases : MonoBehaviour
{

    public string[] frases;
    /// <summary>
    /// Indexed alongside frases; NpcTalk sizes its report array from this length.
    /// </summary>
    public bool[] ofensivas;

    private GameObject controlador;

    // Start is called before the first frame update
    void Start()
    {
        controlador = GameObject.FindGameObjectWithTag("Controlador");

        for (int i=0;i<ofensivas.Length;i++)
        {
            if (ofensivas[i])
            {
                controlador.GetComponent<ControladorEvento>().incrementaOfensivas();
            }
        }
        
    }

    // Update is called once per frame
    void Update()
    {
        
        


    }

    public string getFrase(int indice)
    {
        return frases[indice];
    }

    public string denunciaCorreta()
    {
        return "Você tem razão, isso soou ofensivo. Não repetirei mais";
    }

    public string denunciaErrada()
    {
        return "Do que você está falando? Eu não disse nada de mais.";
    }

}
