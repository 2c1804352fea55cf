/*
 * Each physics step, writes the boss's clamped position to its Rigidbody. x is kept within 7–35
 * and z stays at its starting value.
 */
using UnityEngine;

public class LimiteMovBoss : MonoBehaviour
{
    float xMin;
    float xMax;
    float yMin;
    float yMax;
    float posZ;

    private void Start()
    {
        int stage = PlayerPrefs.GetInt("currentLavel");

        // Stage 10 uses a taller y band, −3.2 to 2.5. Every other stage uses −2.55 to 2.0.
        if (stage == 10)
        {
            yMin = -3.2f;
            yMax = 2.5f;
        }
        else
        {
            yMin = -2.55f;
            yMax = 2.0f;
        }
        
        xMin = 7.0f;
        xMax = 35.0f;
        posZ = GetComponent<Transform>().position.z;
    }

    private void FixedUpdate()
    {
        // The stage range bounds vertical movement; x stays within 7..35.
        GetComponent<Rigidbody>().position = new Vector3(Mathf.Clamp(GetComponent<Transform>().position.x, xMin, xMax), Mathf.Clamp(GetComponent<Transform>().position.y, yMin, yMax), posZ);
        
    }
}
