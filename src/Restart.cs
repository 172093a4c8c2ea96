/*
 * While R is held, sets the static fields of Anarch, moov_lift and the three case classes back to
 * their start values, then reloads the scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Restart : MonoBehaviour
{
    private void Update()
    {
        if (Input.GetKey(KeyCode.R))
        {
            Anarch.anarch_test = true;
            moov_lift.selected = 0;
            case_1n.count = 0;
            case_1n.key_1 = false;
            case_2n.count = 0;
            case_2n.key_2 = false;
            case_3n.count = 0;
            case_3n.key_3 = false;
            SceneManager.LoadScene("Go for win");
        }
    }
}
