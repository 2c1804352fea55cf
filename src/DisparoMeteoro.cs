/*
 * Spawns meteors from a cannon position in endless bursts of five. Each meteor appears at a random
 * integer height, and the waits come from range1–range2. Start disables the component, but the
 * coroutine it starts keeps running.
 */
using System.Collections;
using UnityEngine;

public class DisparoMeteoro : MonoBehaviour {
    public GameObject meteoro;
    public Transform cañon;
    public float range1;
    public float range2;
    public float startWait;
    void Start()
    {
        enabled = false;
        StartCoroutine(SpawnWaves());
    }

    IEnumerator SpawnWaves()
    {
        yield return new WaitForSeconds(startWait);
        while (true)
        {        
            for (int i = 0; i < 5; i++)
            {
                disprarMeteoro();
                yield return new WaitForSeconds(Random.Range(range1, range2));
            }
            yield return new WaitForSeconds(Random.Range(range1, range2));
        }
    }

    void disprarMeteoro()
    {
        // With integer arguments Random.Range excludes the maximum, so heights run from −5 to 4.
        // The height is a world y value, not an offset from the cannon.
        int alturaRamdon = Random.Range(-5, 5);
        Vector3 posicionMeteoro = new Vector3(cañon.transform.position.x, alturaRamdon, cañon.transform.position.z - 0.6f);
        Instantiate(meteoro, posicionMeteoro, cañon.transform.rotation);
    }
}
