/*
 * Tilts this object to follow rotation values read one line at a time from a serial port. Game
 * time stays paused until Return opens the port named by the InputField's number. After that, each
 * frame blocks on one line, parses its x and y values, and eases the rotation toward them.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO.Ports;
using System.Globalization;

public class Player : MonoBehaviour
{
    public float rSpeed = 1;
    SerialPort serialPort;

    InputField inputField;
    // Start is called before the first frame update
    void Start()
    {
        // Pauses time-scaled motion, including the clock in GameSystem, until a port is opened.
        Time.timeScale = 0f;
    }

    // Update is called once per frame
    void Update()
    {
        

        inputField = GameObject.Find("InputField/").GetComponent<InputField>();
        string comNum = inputField.text;

        // Return is checked while held, so the open-port test stops a second port from being
        // created.
        if (Input.GetKey(KeyCode.Return) && (serialPort == null || !serialPort.IsOpen))
        {
            // With a 100 ms ReadTimeout, ReadLine throws a TimeoutException if no full line
            // arrives in time.
            serialPort = new SerialPort("COM" + comNum, 115200) { ReadTimeout = 100 };
            serialPort.Open();
            Time.timeScale = 1f;
        }


        if (serialPort != null && serialPort.IsOpen)
        {
            string readLine = serialPort.ReadLine();
            // For a line like "x1.5y2.0,z3", rx is "1.5", the text between the first character and
            // "y".
            string rx = readLine.Substring(1, readLine.IndexOf("y") - 1);
            string ry = readLine.Substring(readLine.IndexOf("y") + 1);
            // This drops the "z" and the one character before it, so "2.0,z3" becomes "2.0".
            ry = ry.Substring(0, ry.IndexOf("z") - 1);
            string rz = readLine.Substring(readLine.IndexOf("z") + 1);
            float x = float.Parse(rx, CultureInfo.InvariantCulture) * -rSpeed;
            float y = float.Parse(ry, CultureInfo.InvariantCulture) * rSpeed;
            float z = float.Parse(rz, CultureInfo.InvariantCulture);
            Quaternion moveRotation = Quaternion.Euler(x, 0.0f, y);
            // Each frame covers a quarter of the remaining angle.
            gameObject.transform.rotation = Quaternion.Lerp(gameObject.transform.rotation, moveRotation, 0.25f);
            



        }
    }

    void OnDestroy()
    {
        serialPort?.Close();
    }
}
