using UnityEngine;

public class NPCAnimator : MonoBehaviour
{
    public int NPCNumber;
    private Animator animador;

    // Start is called before the first frame update
    void Start()
    {
        animador = GetComponent<Animator>();
        // This Animator parameter picks which NPC appearance this instance plays.
        animador.SetInteger("NPCNumber", NPCNumber);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
