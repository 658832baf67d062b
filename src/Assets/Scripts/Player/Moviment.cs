using UnityEngine;

public class Moviment : MonoBehaviour
{
    public float velocidade;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetAxis("Horizontal") != 0)
        {
            // Scaling by deltaTime makes velocidade units per second at any frame rate.
            transform.Translate(velocidade * Input.GetAxis("Horizontal") * Time.deltaTime, 0, 0);
        }

        if (Input.GetAxis("Vertical") != 0)
        {
            transform.Translate(0, velocidade * Input.GetAxis("Vertical") * Time.deltaTime, 0);
        }
    }
}
