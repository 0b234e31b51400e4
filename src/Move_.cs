/*
 * Each Update starts a new coroutine that waits three seconds and then shifts this object by one
 * frame's step of Move. Movement therefore begins about three seconds in.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Move_ : MonoBehaviour
{
    [SerializeField]
    private float Move = 3.5f; 

    void Update()
    {
        StartCoroutine(MoveAfterDelay());
    }
    IEnumerator MoveAfterDelay()
    {
          yield return new WaitForSeconds(3);
            transform.position -= new Vector3(Move, 0, 0)* Time.deltaTime;
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Dot1 makes Move -3, which turns the motion rightward. Dot2 makes it 3, which turns it
        // leftward.
        if (collision.gameObject.name == "Dot1")
        {
            Move = -3;
        }
        if (collision.gameObject.name == "Dot2")
        {
            Move = 3;
        }
    }
}
