using UnityEngine;

public class Sound : MonoBehaviour
{
    public AudioSource music;

    private void Update()
    {
        // GetKey is true every frame T is held, so Play restarts the clip from the beginning each
        // frame.
        if (Input.GetKey(KeyCode.T))
        {
            music.Play();
        }
    }
}
