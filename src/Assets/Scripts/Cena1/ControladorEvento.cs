/*
 * Keeps running counts of offensive lines, correct reports and wrong reports, and copies each
 * count into its UI Text as it changes. Frases adds to the offensive count at start, and NpcTalk
 * adds hits and errors as the player judges lines.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ControladorEvento : MonoBehaviour
{

    public int numeroOfensivas;
    public int numeroAcertos;
    public int numeroErros;
    public Text totalOfensivas;
    public Text totalAcertos;
    public Text totalErros;


    // Start is called before the first frame update
    void Start()
    {
        totalErros.text = "0";
        totalAcertos.text = "0";
        totalAcertos.text = "0";
    }

    public void incrementaOfensivas ()
    {
        numeroOfensivas++;
        totalOfensivas.text = "" + numeroOfensivas;

    }

    public void incrementaNumeroAcertos()
    {
        numeroAcertos++;
        totalAcertos.text = "" + numeroAcertos;

    }

    public void incrementaNumeroErros()
    {
        numeroErros++;
        totalErros.text = "" + numeroErros;

    }

    public void exitApplication()
    {
        Application.Quit();
    }

    public void Repeat()
    {
        // Loading the scene again recreates this component, so the counts go back to their scene
        // values instead of being cleared by code.
        SceneManager.LoadScene("SalaDeAula");
    }
}
