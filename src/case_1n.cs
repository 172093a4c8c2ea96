using UnityEngine;

public class case_1n : MonoBehaviour
{
    /// <summary>
    /// Static, so it survives a scene reload; Restart sets it back to 0 with the key.
    /// </summary>
    public static short count = 0;

    public GameObject c1;
    public static bool key_1;
    // Start is called before the first frame update
    void Start()
    {
        c1.GetComponent<Renderer>().material.color = Color.black;
    }

     /// <summary>
     /// Any collision advances the cycle black, blue, yellow, red, then back to the blue step. Only
     /// yellow sets the key.
     /// </summary>
     void OnCollisionEnter(Collision other)
    {
        if (count == 0)
        {
            c1.GetComponent<Renderer>().material.color = Color.blue;
            count++;
            key_1 = false;
        }
        else if (count == 1)
        {
            c1.GetComponent<Renderer>().material.color = Color.yellow;
            count++;
            key_1 = true;
        }
        else
        {
            c1.GetComponent<Renderer>().material.color = Color.red;
            count = 0;
            key_1 = false;
        }
    }
}
