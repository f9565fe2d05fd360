using UnityEngine;
using UnityEngine.UI;

public class Scoremanager : MonoBehaviour
{
    public Text TextFrame;
    private int frame;

    // Start is called before the first frame update
    void Start()
    {
        frame = 0;
    }

    // Update is called once per frame
    void Update()
    {
        // Counts Update calls, so it keeps running while timeScale is 0; 42 shows as "00042
        // frame".
        TextFrame.text = string.Format("{0:00000} frame", frame);
        frame++;
    }

    
}
