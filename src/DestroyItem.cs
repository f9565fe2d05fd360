/*
 * Destroys any object tagged Item that enters this object's trigger collider.
 */
using UnityEngine;

public class DestroyItem : MonoBehaviour
{
    private void OnTriggerEnter (Collider other)
    {
        if(other.gameObject.tag == "Item")
        {
            Destroy(other.gameObject);
        }
    }
}
