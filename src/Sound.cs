using UnityEngine;

public class Sound : MonoBehaviour
{
    public AudioSource music;

    private void Update()
    {
        // GetKey is true every frame T is held, so Play is called only while the clip is not
        // playing.
        if (Input.GetKey(KeyCode.T) && !music.isPlaying)
        {
            music.Play();
        }
    }
}
