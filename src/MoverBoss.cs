/*
 * Moves the object up or down at random: after one second it repeatedly picks a direction, sets
 * the Rigidbody's vertical velocity and holds it for half to one second.
 */
using UnityEngine;
using System.Collections;

public class MoverBoss : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        StartCoroutine(SpawnWaves());
    }

    IEnumerator SpawnWaves()
    {
        yield return new WaitForSeconds(1);

        while (true)
        {
            // Integer Random.Range excludes its upper bound, so this gives 1 (up) or 2 (down).
            int random = Random.Range(1, 3);
            float moverY = 0f;
            if (random == 1)
            {
                moverY = Random.Range(0f, 2f);
            }

            else if (random == 2)
            {
                moverY = Random.Range(-2f, 0f);
            }

            else 
            {
                moverY = Random.Range(-2f, 2f);
            }
            Vector3 movement = new Vector3(0.0f, moverY, 0.0f);
            // Doubled, so moverY 1.5 means 3 units per second upward.
            GetComponent<Rigidbody>().velocity = movement * 2;

            yield return new WaitForSeconds(Random.Range(0.5f, 1f));
        }
    }
}
