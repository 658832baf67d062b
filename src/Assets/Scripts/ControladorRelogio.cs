/*
 * Runs an in-game clock that moves forward by velRelogio minutes per real second and shows the
 * time on the Text tagged Relogio. Once the final time has passed, it fades the screen to black
 * and then shows frameFinal. It plays its AudioSource once at 7:15, once at 9:30 and once at
 * 11:30. playSino stops each ring from repeating while the minute stays the same, and is set again
 * at hours 8 and 10.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ControladorRelogio : MonoBehaviour
{
    public int horaInicial;
    public int minutoInicial;
    public int horaFinal;
    public int minutoFinal;
    public float velRelogio;
    public GameObject frameFinal;
    private Text relogioTela;
    private Image Fade;
    private float minutoAtual;
    private float valorFade;
    private int horaAtual;
    private bool fadeIn;
    private bool fadeOut;
    private bool playSino;

    // Start is called before the first frame update
    void Start()
    {
        playSino = true;
        relogioTela = GameObject.FindGameObjectWithTag("Relogio").GetComponent<Text>();
        relogioTela.text = "Hora: " + horaInicial + ":" + minutoInicial;
        minutoAtual = minutoInicial;
        horaAtual = horaInicial;
        Fade = GameObject.FindGameObjectWithTag("Fade").GetComponent<Image>();
        Fade.gameObject.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {

        // Minutes are kept as a float so that fractions add up; with velRelogio 2, each game
        // minute takes half a real second.
        minutoAtual = minutoAtual + (Time.deltaTime * velRelogio);
        relogioTela.text = "Hora: " + horaAtual + "h:" + (int)minutoAtual + "m";
        // When minutes pass 59, the hour goes up and minutes restart at 0, so any fraction above
        // 59 is dropped. Hours never wrap at 24.
        if (minutoAtual > 59)
        {
            horaAtual += 1;
            minutoAtual = 0;
            relogioTela.text = "Hora: " + horaAtual + "h:" + (int)minutoAtual + "m";
        }


        // The minute must be above minutoFinal even in later hours. With a final time of 11:30,
        // the fade starts at 11:31, and at 12:05 it would not start.
        if ((int)minutoAtual > minutoFinal && horaAtual >= horaFinal && !fadeIn)
        {
            fadeOut = true;

        }



        if (fadeOut == true)
        {
            Fade.gameObject.SetActive(true);
            Fade.color = new Color(0, 0, 0, valorFade);
            // Alpha rises by 0.5 per second, so the fade takes about two seconds. It is clamped to
            // 1 before frameFinal is shown.
            valorFade = valorFade + (Time.deltaTime * 0.5f);
            if (valorFade >= 1.0f)
            {
                fadeOut = false;
                valorFade = 1.0f;
                Fade.color = new Color(0, 0, 0, valorFade);
                frameFinal.SetActive(true);
            }
        }

        if(fadeIn == true && Fade.color.a > 0.0f)
        {
            Fade.color = new Color(0, 0, 0, valorFade);
            valorFade = valorFade - (Time.deltaTime * 0.5f);
            if (valorFade <= 0.0f)
            {
                fadeIn = false;
                fadeOut = true;
                valorFade = 0.0f;
                Fade.color = new Color(0, 0, 0, valorFade);
            }
        }

        if (horaAtual == 7 && (int)minutoAtual == 15 && playSino)
        {
            GetComponent<AudioSource>().Stop();
            GetComponent<AudioSource>().Play();
            playSino = false; 
        }

        if(horaAtual == 8)
        {
            playSino = true;
        }

        if (horaAtual == 9 && (int)minutoAtual == 30 && playSino)
        {
            GetComponent<AudioSource>().Stop();
            GetComponent<AudioSource>().Play();
            playSino = false;
        }

        if (horaAtual == 10)
        {
            playSino = true;
        }

        if (horaAtual == 11 && (int)minutoAtual == 30 && playSino)
        {
            GetComponent<AudioSource>().Stop();
            GetComponent<AudioSource>().Play();
            playSino = false;
        }

    }
}
