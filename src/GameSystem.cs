/*
 * Tracks the Item-tagged objects left in the scene. It shows the starting total once and the
 * remaining count every frame, and it times play until none remain. R reloads scene 0 and Escape
 * quits.
 */
using UnityEngine;
using UnityEngine.UI;


public class GameSystem : MonoBehaviour
{
    public Text sum;
    public Text count;
    public Text clear;
    private float countTime;
    public Text time;

    int i = 1;
    int cnt;
    void Start()
    {
        sum.text = GameObject.FindGameObjectsWithTag("Item").Length.ToString();
    }

    // Update is called once per frame
    void Update()
    {
        count.text = GameObject.FindGameObjectsWithTag("Item").Length.ToString();
        // Reads the count back from the text that was just written.
        cnt = int.Parse(count.text);

        if(cnt == 0)
        {
            sum.text = "";
            count.text = "";
            clear.text = "Game Clear";
        }

        if(Input.GetKeyDown(KeyCode.R))
        {
            Application.LoadLevel(0);
        }

        if (Input.GetKey(KeyCode.Escape))
        {
            Application.Quit();
        }

        // The timer freezes once every item is gone, so the last shown time stays.
        if(cnt > 0)
        {
            countTime += Time.deltaTime;
        }

        // Two decimals: 12.3456 seconds shows as "12.35".
        time.text = countTime.ToString("F2");
    }

    void ExitGame()
    {
        Application.Quit();
    }

    
}
