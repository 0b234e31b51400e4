/*
 * Turns this object 3 degrees about its y axis every frame, whatever the frame time.
 */
using UnityEngine;

public class RotMoney_ : MonoBehaviour
{
    private float speed = 3f;
    void Update()
    {
        transform.Rotate(0, speed, 0);
    }
}
