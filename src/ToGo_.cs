/*
 * Moves the same way as ToGo1_, except that Left_ is 2 by default, so it goes left at 2 × 3 = 6
 * units per second and right at 9.
 */
using UnityEngine;

public class ToGo_ : MonoBehaviour
{
    [SerializeField]
    private float Right_=3f,Left_=2f,SpeedPlayer_=3f;
    void Update()
    {
        if (Input.GetKey(KeyCode.D))
        {
            transform.position += new Vector3(Right_*SpeedPlayer_, 0f, 0f) * Time.deltaTime;
        }
        if (Input.GetKey(KeyCode.A))
        {
            transform.position -= new Vector3(Left_*SpeedPlayer_, 0f, 0f) * Time.deltaTime;
        }
    }
}
