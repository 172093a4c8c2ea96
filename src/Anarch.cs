/*
 * Once T is pressed, spawns a copy of obj_1 every second at a random point 60 units up, with x and
 * z each in -40 to 40; a static flag allows only one spawning loop.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Anarch : MonoBehaviour
{
    /// <summary>
    /// Stays false across scene reloads until Restart sets it back to true.
    /// </summary>
    public static bool anarch_test = true;

    public GameObject obj_1;
    
    private void Update()
    {
        if (anarch_test)
        {
            if(Input.GetKey(KeyCode.T))
            {
                anarch_test = false;
                StartCoroutine(instOBJ());
            }
        }
    }

    private IEnumerator instOBJ()
    {
        while(true)
        {
            yield return new WaitForSeconds(1f);
            Instantiate(obj_1, new Vector3(Random.Range(-40.0f, 40.0f), 60, Random.Range(-40.0f, 40.0f)), Quaternion.identity);
        }
    }

    
}
