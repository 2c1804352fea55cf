/*
 * Turns the boss turret to follow the player ship. Each LateUpdate sets the turret's local y Euler
 * angle to the ship's world y, clamped to ±7.5; a ship at y = 3 gives 3°.
 */
using UnityEngine;

public class moverTorretaBoss2 : MonoBehaviour {

    private float rotation;
    private GameObject[] objects;
    private GameObject nave;

    private void Start()
    {
        rotation = 0;
        objects = GameObject.FindGameObjectsWithTag("NavePlayer");
        // Takes the first ship found. If none is found, nave stays null and LateUpdate does
        // nothing.
        for (int i = 0; i < objects.Length; i++)
        {
            nave = objects[0];
            break;
        }
    }

    private void LateUpdate()
    {
        if (nave != null)
        {
            rotation = nave.transform.position.y;
            rotation = Mathf.Clamp(rotation, -7.5f, 7.5f);
            Vector3 moverAngulo = new Vector3(0, rotation, 0);
            gameObject.transform.localEulerAngles = moverAngulo;
        }
    }
}
