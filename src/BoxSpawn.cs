/*
 * When an object named ReSpawn enters this trigger, each empty slot of Boxes gets a new PrefabBox
 * copy at that slot's own fixed position, and this object moves to Spawn's position.
 */
using UnityEngine;

public class BoxSpawn : MonoBehaviour
{
    public GameObject[] Boxes;
    public GameObject PrefabBox;
    public GameObject Spawn;
    private void OnTriggerEnter2D(Collider2D collision)
    {
        // The three checks are separate ifs, so one contact refills every empty slot. A destroyed
        // box compares equal to null in Unity, so its slot counts as empty. Boxes needs at least
        // three elements.
        if (collision.gameObject.name == "ReSpawn" && Boxes[0]==null)
        {
            Boxes[0] = Instantiate(PrefabBox,new Vector3(-19.2f, -2f, 0), Quaternion.identity);
            transform.position = Spawn.transform.position;
        }

        if (collision.gameObject.name == "ReSpawn" && Boxes[1] == null)
        {
            Boxes[1] = Instantiate(PrefabBox, new Vector3(-19f, -.46f, 0), Quaternion.identity);
            transform.position = Spawn.transform.position;
        }
        if (collision.gameObject.name == "ReSpawn" && Boxes[2] == null)
        {
            Boxes[2] = Instantiate(PrefabBox, new Vector3(-19.2f, 1.13f, 0), Quaternion.identity);
            transform.position = Spawn.transform.position;
        }
    }
}
