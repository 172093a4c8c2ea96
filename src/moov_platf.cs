using UnityEngine;

/// <summary>
/// Takes control when clicked, sharing moov_lift.selected as the selector.
/// </summary>
public class moov_platf : MonoBehaviour
{
    public GameObject platf;
    public GameObject lift_1;
    public GameObject lift_2;
    private float moveSpeed = 0.1f;
    private void OnMouseDown()
    {
        moov_lift.selected = 2;
    }
    // Start is called before the first frame update
    void Start()
    {
        platf.GetComponent<Renderer>().material.color = Color.white;
    }

    // Update is called once per frame
    void Update()
    {
        if (moov_lift.selected == 2)
        {
            platf.GetComponent<Renderer>().material.color = Color.green;
            // Whitens both lifts while the platform is active, marking which object the arrows
            // drive.
            lift_1.GetComponent<Renderer>().material.color = Color.white;
            lift_2.GetComponent<Renderer>().material.color = Color.white;
            // Right/left move along local z and up/down along local x, so direction follows the
            // platform's rotation.
            if (Input.GetKey(KeyCode.RightArrow)) { platf.transform.Translate(Vector3.forward * moveSpeed); }
            if (Input.GetKey(KeyCode.LeftArrow)) { platf.transform.Translate(-Vector3.forward * moveSpeed); }
            if (Input.GetKey(KeyCode.UpArrow)) { platf.transform.Translate(Vector3.left * moveSpeed); }
            if (Input.GetKey(KeyCode.DownArrow)) { platf.transform.Translate(Vector3.right * moveSpeed); }
        }
    }
}
