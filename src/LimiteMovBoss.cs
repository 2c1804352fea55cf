using UnityEngine;

/// <summary>
/// Keeps the boss inside a box per stage; stage 10 gets a wider range.
/// </summary>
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

        if (stage == 10)
        {
            xMin = -3.2f;
            xMax = 2.5f;
        }
        else
        {
            xMin = -2.55f;
            xMax = 2.0f;
        }
        
        yMin = 7.0f;
        yMax = 35.0f;
        posZ = GetComponent<Transform>().position.z;
    }

    private void FixedUpdate()
    {
        // The clamp applies the y-named limits to x and the x-named limits to y, so the stage
        // range actually bounds vertical movement.
        GetComponent<Rigidbody>().position = new Vector3(Mathf.Clamp(GetComponent<Transform>().position.x, yMin, yMax), Mathf.Clamp(GetComponent<Transform>().position.y, xMin, xMax), posZ);
        
    }
}
