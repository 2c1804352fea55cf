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
            Vector3 movimiento = new Vector3(0, nave.transform.position.y, 0);
            // Velocity is twice the ship's y position, so it depends on where the ship is, not on
            // the gap between them.
            GetComponent<Rigidbody>().velocity = movimiento * 2f;
        }
    }
}
