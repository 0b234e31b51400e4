/*
 * Moves this object along x while D or A is held, at Right × Speed or Left × Speed, 2 × 3 = 6
 * units per second each way.
 */
using UnityEngine;

public class speed_ : MonoBehaviour
{
    private float Right = 2f, Left=2f, Speed = 3f;

    void Update()
    {
        if (Input.GetKey(KeyCode.D))
        {
            transform.position += new Vector3(Right, 0f, 0f) * Speed * Time.deltaTime;
        }
        if (Input.GetKey(KeyCode.A))
        {
            transform.position -= new Vector3(Left, 0f, 0f) * Speed * Time.deltaTime;
        }
    }
}
