using UnityEngine;

public class Talk : MonoBehaviour
{
    private GameObject NPC;
    private bool canTalk;
    // Start is called before the first frame update
    void Start()
    {
        canTalk = false;
    }

    // Update is called once per frame
    void Update()
    {
        // Jump talks to whichever NPC last called setNPC.
        if (canTalk && Input.GetButtonDown("Jump"))
        {
            NPC.GetComponent<NpcTalk>().talk();
        }
    }

    public void setNPC(GameObject NPC)
    {
        this.NPC = NPC;
        canTalk = true;
    }
}
