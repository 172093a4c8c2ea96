/*
 * Quits the application when Escape is held or when an object tagged MainCamera enters this
 * trigger.
 */
using UnityEngine;

public class finish_scr : MonoBehaviour
{
    private void Update()
    {
        if (Input.GetKey("escape"))
        {
            Application.Quit();
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "MainCamera")
        {
            Application.Quit();
        }
    }
}
