using UnityEngine;
using UnityEngine.SceneManagement;

public class Restart : MonoBehaviour
{
    private void Update()
    {
        if (Input.GetKey(KeyCode.R))
        {
            // Statics outlive LoadScene, so they are reset here before the scene named "Go for
            // win" reloads.
            Anarch.anarch_test = true;
            moov_lift.abc = 0;
            SceneManager.LoadScene("Go for win");
        }
    }
}
