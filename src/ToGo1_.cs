/*
 * Moves this object along x while D or A is held, at Right_ × SpeedPlayer_ or Left_ × SpeedPlayer_
 * units per second, 3 × 3 = 9 each way by default.
 */
using UnityEngine;

public class ToGo1_ : MonoBehaviour
{
    [SerializeField]
    private float Right_=3f,Left_=3f,SpeedPlayer_=3f;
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
