/*
 * Sets the animator's Walk flag from the movement axes each frame and flips the sprite to face
 * left or right by the sign of horizontal input.
 */
using UnityEngine;

public class AnimationController : MonoBehaviour
{
    public Animator animador;

    // Start is called before the first frame update
    void Start()
    {
        animador = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetAxis("Horizontal") < 0)
        {
            this.transform.GetComponent<SpriteRenderer>().flipX = true;
            animador.SetBool("Walk", true);
        }

        if (Input.GetAxis("Horizontal") > 0)
        {
            this.transform.GetComponent<SpriteRenderer>().flipX = false;
            animador.SetBool("Walk", true);
        }

        if (Input.GetAxis("Vertical") != 0)
        {
            animador.SetBool("Walk", true);
        }

        // Walk is cleared only when both axes are exactly zero. The sprite keeps its last facing
        // while idle or moving only vertically.
        if(Input.GetAxis("Horizontal") == 0 && Input.GetAxis("Vertical") == 0)
        {
            animador.SetBool("Walk", false);
        }

    }
}
