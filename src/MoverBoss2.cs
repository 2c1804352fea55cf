using UnityEngine;

/// <summary>
/// Makes boss 2 follow the player ship vertically.
/// </summary>
public class MoverBoss2 : MonoBehaviour
{
    private GameObject[] objects;
    private GameObject nave;

    private void Start()
    {
        objects = GameObject.FindGameObjectsWithTag("NavePlayer");
        // The loop only takes the first tagged object; with none found nave stays null and the
        // boss does not move.
        for (int i = 0; i < objects.Length; i++)
        {
            nave = objects[0];
            break;
        }
    }

    private void FixedUpdate()
    {
        if (nave != null)
        {
            Vector3 movimiento = new Vector3(0, nave.transform.position.y - transform.position.y, 0);
            // Velocity is twice the vertical gap to the ship, so the boss closes on the ship's height.
            GetComponent<Rigidbody>().velocity = movimiento * 2f;
        }
    }
}
