/*
 * Destroys object a when this object's collider is clicked.
 */
using UnityEngine;

public class Fake_door : MonoBehaviour
{
    public GameObject a;
    void OnMouseDown()
    {
        Destroy(a);
    }
}
