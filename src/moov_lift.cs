/*
 * Clicking sets the static selected to 1; while it stays 1, this script colors lift green and
 * platf white and moves lift with the Up and Down arrows.
 */
using UnityEngine;

public class moov_lift : MonoBehaviour
{
    /// <summary>
    /// Shared with moov_platf, which sets it to 2; Restart resets it to 0.
    /// </summary>
    public static int selected = 0;
    public GameObject lift;
    public GameObject platf;
    private float upSpeed = 0.12f;
    private float downSpeed = 0.1f;
    private void OnMouseDown()
    {
        selected = 1;
    }
    // Start is called before the first frame update
    void Start()
    {
        lift.GetComponent<Renderer>().material.color = Color.white;
    }

    // Update is called once per frame
    void Update()
    {
        if (selected == 1)
        {
            lift.GetComponent<Renderer>().material.color = Color.green;
            platf.GetComponent<Renderer>().material.color = Color.white;
            if (Input.GetKey(KeyCode.UpArrow)) { lift.transform.Translate(Vector2.up * upSpeed); }
            if (Input.GetKey(KeyCode.DownArrow)) { lift.transform.Translate(Vector2.down * downSpeed); }
        }
    }
}
