/*
 * Each physics step, clamps the enemy's Rigidbody position to a fixed box and keeps z at its
 * starting value.
 */
using UnityEngine;

public class LimiteMovEnemigo : MonoBehaviour
{
    float xMin;
    float xMax;
    float yMin;
    float yMax;
    float posZ;

    private void Start()
    {
        int stage = PlayerPrefs.GetInt("currentLavel");
        // Stages up to 10, including an unset stage read as 0, use −4.7 to 4.1. Later stages use
        // −4.2 to 3.5.
        if (stage <= 10) {
            yMin = -4.7f;
            yMax = 4.1f;
        } else {
            yMin = -4.2f;
            yMax = 3.5f;
        }
       

        xMin = -50.0f;
        xMax = 50.0f;
        posZ = GetComponent<Transform>().position.z;
    }

    private void FixedUpdate()
    {
        // x stays within ±50 and y within the stage's band, holding z fixed.
        GetComponent<Rigidbody>().position = new Vector3(Mathf.Clamp(GetComponent<Transform>().position.x, xMin, xMax), Mathf.Clamp(GetComponent<Transform>().position.y, yMin, yMax), posZ);
    }
}
