using UnityEngine;

public class CameraControll : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Caps rendering at 60 frames per second for the whole application.
        Application.targetFrameRate = 60;
    }

    // Update is called once per frame
    void Update()
    {

    }
}
