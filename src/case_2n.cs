/*
 * Each collision advances a static three-step cycle that colors c2 green, then yellow, then cyan;
 * key_2 is true only in the yellow step, which Code_door needs together with the other two keys.
 */
using UnityEngine;

public class case_2n : MonoBehaviour
{
    public static short count = 0;

    public GameObject c2;
    public static bool key_2;
    void Start()
    {
        c2.GetComponent<Renderer>().material.color = Color.black;
    }
    void OnCollisionEnter(Collision other)
    {
        if (count == 0)
        {
            c2.GetComponent<Renderer>().material.color = Color.green;
            count++;
            key_2 = false;
        }
        else if (count == 1)
        {
            c2.GetComponent<Renderer>().material.color = Color.yellow;
            count++;
            key_2 = true;
        }
        else
        {
            c2.GetComponent<Renderer>().material.color = Color.cyan;
            count = 0;
            key_2 = false;
        }
    }
}
