/*
 * Restores coins when an object named ReSpawn enters this trigger. Each of the fourteen Coin slots
 * that is empty gets a new PrefabCoin copy at that slot's own fixed position, and this object
 * moves to Spawn's position. It works the same way BoxSpawn does for boxes. MoneyDestroy_ likewise
 * clears the score when it meets ReSpawn.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SpawnCoins : MonoBehaviour
{
    public GameObject PrefabCoin;
    /// <summary>
    /// Indices 0 to 13 are read, so the array needs at least fourteen elements. A coin destroyed
    /// elsewhere, as MoneyDestroy_ does with coin-tagged objects, compares equal to null in Unity
    /// and marks its slot for refilling.
    /// </summary>
    public GameObject[] Coin;
    public GameObject Spawn;
    private void OnTriggerEnter2D(Collider2D col)
    {
        // These are independent ifs rather than else-ifs, so one contact refills every empty slot
        // in the same call. Slots that still hold a coin keep it, so no duplicates appear. For
        // example, with coins 2 and 7 collected, exactly those two are recreated.
        if (col.gameObject.name == "ReSpawn" && Coin[0]==null)
        {
            // Once a slot holds the new instance it is non-null, so another ReSpawn contact
            // creates nothing until that coin is gone again.
            Coin[0] = Instantiate(PrefabCoin, new Vector3(5.3f, -1.4f, 0), Quaternion.identity);
            // The same move repeats in each refilled block with the same target, so the end
            // position is Spawn's whether one slot or all fourteen were refilled. With no empty
            // slot, this object does not move.
            transform.position = Spawn.transform.position;
        }

        if (col.gameObject.name == "ReSpawn" && Coin[1]==null)
        {
            Coin[1] = Instantiate(PrefabCoin, new Vector3(8.5f, 0.02f, 0), Quaternion.identity);
            transform.position = Spawn.transform.position;
        }

        if (col.gameObject.name == "ReSpawn" && Coin[2] == null)
        {
            Coin[2] = Instantiate(PrefabCoin, new Vector3(-18, 5.4f, 0), Quaternion.identity);
            transform.position = Spawn.transform.position;
        }
        if (col.gameObject.name == "ReSpawn" && Coin[3] == null)
        {
            Coin[3] = Instantiate(PrefabCoin, new Vector3(-13.7f, 7f, 0), Quaternion.identity);
            transform.position = Spawn.transform.position;
        }
        if (col.gameObject.name == "ReSpawn" && Coin[4] == null)
        {
            Coin[4] = Instantiate(PrefabCoin, new Vector3(-13.6f, 9.2f, 0), Quaternion.identity);
            transform.position = Spawn.transform.position;
        }
        if (col.gameObject.name == "ReSpawn" && Coin[5] == null)
        {
            Coin[5] = Instantiate(PrefabCoin, new Vector3(-13.6f,11.4f, 0), Quaternion.identity);
            transform.position = Spawn.transform.position;
        }
        if (col.gameObject.name == "ReSpawn" && Coin[6] == null)
        {
            Coin[6] = Instantiate(PrefabCoin, new Vector3(31.3f,-2.4f,0), Quaternion.identity);
            transform.position = Spawn.transform.position;
        }
        if (col.gameObject.name == "ReSpawn" && Coin[7] == null)
        {
            Coin[7] = Instantiate(PrefabCoin, new Vector3(15.7f,2.6f,0), Quaternion.identity);
            transform.position = Spawn.transform.position;
        }
        if (col.gameObject.name == "ReSpawn" && Coin[8] == null)
        {
            Coin[8] = Instantiate(PrefabCoin, new Vector3(-24f, 2.6f, 0), Quaternion.identity);
            transform.position = Spawn.transform.position;
        }
        if (col.gameObject.name == "ReSpawn" && Coin[9] == null)
        {
            Coin[9] = Instantiate(PrefabCoin, new Vector3(-22, 4f, 0), Quaternion.identity);
            transform.position = Spawn.transform.position;
        }
        if (col.gameObject.name == "ReSpawn" && Coin[10] == null)
        {
            Coin[10] = Instantiate(PrefabCoin, new Vector3(37.2f,-1.2f, 0), Quaternion.identity);
            transform.position = Spawn.transform.position;
        }
        if (col.gameObject.name == "ReSpawn" && Coin[11] == null)
        {
            Coin[11] = Instantiate(PrefabCoin, new Vector3(22.8f,-3f,0), Quaternion.identity);
            transform.position = Spawn.transform.position;
        }
        if (col.gameObject.name == "ReSpawn" && Coin[12] == null)
        {
            Coin[12] = Instantiate(PrefabCoin, new Vector3(-12.2f, 13.4f, 0), Quaternion.identity);
            transform.position = Spawn.transform.position;
        }
        if (col.gameObject.name == "ReSpawn" && Coin[13] == null)
        {
            Coin[13] = Instantiate(PrefabCoin, new Vector3(4.6f,16.5f,0), Quaternion.identity);
            transform.position = Spawn.transform.position;
        }
    }
}
