/*
 * Colors ten assigned door objects blue once at scene start.
 */
using UnityEngine;

public class door_color : MonoBehaviour
{
    public GameObject d1;
    public GameObject d2;
    public GameObject d3;
    public GameObject d4;
    public GameObject d5;
    public GameObject d6;
    public GameObject d7;
    public GameObject d8;
    public GameObject d9;
    public GameObject d10;
    /// <summary>
    /// Every field from d1 to d10 must be assigned and have a Renderer; otherwise Start stops at
    /// that line and the later doors stay uncolored.
    /// </summary>
    void Start()
    {
        // Setting material rather than sharedMaterial gives each door its own material copy.
        d1.GetComponent<Renderer>().material.color = Color.blue;
        d2.GetComponent<Renderer>().material.color = Color.blue;
        d3.GetComponent<Renderer>().material.color = Color.blue;
        d4.GetComponent<Renderer>().material.color = Color.blue;
        d5.GetComponent<Renderer>().material.color = Color.blue;
        d6.GetComponent<Renderer>().material.color = Color.blue;
        d7.GetComponent<Renderer>().material.color = Color.blue;
        d8.GetComponent<Renderer>().material.color = Color.blue;
        d9.GetComponent<Renderer>().material.color = Color.blue;
        d10.GetComponent<Renderer>().material.color = Color.blue;
    }

}
