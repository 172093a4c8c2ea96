using UnityEngine;

public class Code_door : MonoBehaviour
{
    public GameObject Pad;
    // Start is called before the first frame update
    void Start()
    {
        Pad.GetComponent<Renderer>().material.color = Color.blue;
    }

    // Update is called once per frame
    void Update()
    {
        // Checked every frame; the door opens only while all three keys are true at the same
        // moment.
        if (case_1n.key_1 && case_2n.key_2 && case_3n.key_3)
        {
            // After destruction Pad is null, so a later true test calls Destroy on a destroyed
            // object.
            Destroy(Pad);
        }
    }
}
