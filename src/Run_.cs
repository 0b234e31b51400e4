/*
 * Each Update starts a coroutine that, three seconds later, moves this object right by speed times
 * that frame's deltaTime.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Run_ : MonoBehaviour
{
    [SerializeField]
    private float speed = 3.5f;
    void Update()
    {
        StartCoroutine(MoveAfterDelay());
    }
    IEnumerator MoveAfterDelay()
    {
        yield return new WaitForSeconds(3);
        transform.position += new Vector3(speed, 0, 0) * Time.deltaTime;
    }


}
