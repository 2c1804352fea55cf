using UnityEngine;

/// <summary>
/// Keeps ordinary enemies inside a band that narrows after stage 10.
/// </summary>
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
        if (stage <= 10) {
            xMin = -4.7f;
            xMax = 4.1f;
        } else {
            xMin = -4.2f;
            xMax = 3.5f;
        }
       

        yMin = -50.0f;
        yMax = 50.0f;
        posZ = GetComponent<Transform>().position.z;
    }

    private void FixedUpdate()
    {
        // The y-named ±50 limits bound x and the x-named stage limits bound y, holding z fixed.
        GetComponent<Rigidbody>().position = new Vector3(Mathf.Clamp(GetComponent<Transform>().position.x, yMin, yMax), Mathf.Clamp(GetComponent<Transform>().position.y, xMin, xMax), posZ);
    }
}
