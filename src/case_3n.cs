/*
 * Cycles c3 through magenta, yellow and grey on successive collisions, counting hits in a static
 * counter; key_3 is true only after the yellow step.
 */
using UnityEngine;

public class case_3n : MonoBehaviour
{
    public static short count = 0;
        
    public GameObject c3;
    public static bool key_3;
    // Start is called before the first frame update
    void Start()
    {
        c3.GetComponent<Renderer>().material.color = Color.black;
    }

   /// <summary>
   /// Example: from count 0, three hits give magenta (1), yellow (2, key true), then grey (0).
   /// </summary>
   void OnCollisionEnter(Collision other)
    {
        if (count == 0)
        {
            c3.GetComponent<Renderer>().material.color = Color.magenta;
            count++;
            key_3 = false;
        }
        else if (count == 1)
        {
            c3.GetComponent<Renderer>().material.color = Color.yellow;
            count++;
            key_3 = true;

        }
        else
        {
            c3.GetComponent<Renderer>().material.color = Color.grey;
            count = 0;
            key_3 = false;
        }
    }
}
