using UnityEngine;

public class RotateItem : MonoBehaviour
{
    private float rSpeed = 1;
    // Update is called once per frame
    void Update()
    {
    
        // 90 degrees per second about world up; stops while timeScale is 0.
        transform.Rotate(new Vector3(0, rSpeed * 90, 0) * Time.deltaTime, Space.World);
    }
}
