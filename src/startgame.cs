/*
 * Holding T destroys startcase, startwall and help_2, the same key that starts the spawning in
 * Anarch.
 */
using UnityEngine;

public class startgame : MonoBehaviour
{
    public GameObject startcase;
    public GameObject startwall;
    public GameObject help_2;

    private void Update()
    {
        if (Input.GetKey(KeyCode.T))
        {
            Destroy(startcase);
            Destroy(startwall);
            Destroy(help_2);
        }
    }
}
