/*
 * Fires shot pairs from two cannons, with the projectile and timing chosen from the stage number
 * stored in PlayerPrefs under "currentLavel". Stages up to 7 fire on a fixed InvokeRepeating
 * schedule through Fire. Higher stages use the SpawnWaves coroutine, which fires bursts of five
 * pairs through disparar with random gaps. Fire and disparar place shots the same way: 0.6 units
 * along negative z from each cannon.
 */
using System.Collections;
using UnityEngine;

public class DisparoEnemigo : MonoBehaviour {

    public GameObject shotEnemigo;
    public GameObject shot2;
    public GameObject shot3;
    public GameObject shot4;
    public Transform cañonDerecho;
    public Transform cañonIzquierdo;
    public Transform NaveEnemiga;
    private float range1;
    private float range2;
    private float startWait;
    void Start()
    {
        // GetInt returns 0 when the key is missing, so an unset stage takes the stage ≤ 7 path
        // with the inspector-assigned shot.
        int stage = PlayerPrefs.GetInt("currentLavel");
        // shot2 is actually fired only on stages 6 and 7. On stages 8–10, the else branch below
        // replaces it with shot3.
        if (stage > 5 && stage <= 10){
            shotEnemigo = shot2;
        }
        
        if(stage <= 7)
        {
            // Fires a pair every 2 s after a 0.5 s delay.
            InvokeRepeating("Fire", 0.5f, 2f);
        }
        else
        {
            // On stages 8–15 the gaps are 1.0–2.0 s with a 0.5 s start. Above 15, shot4 fires with
            // 0.75–1.5 s gaps after 0.25 s.
            if(stage <= 15)
            {
                shotEnemigo = shot3;
                range1 = 1.0f;
                range2 = 2.0f;
                startWait = 0.5f;
            }
            else
            {
                shotEnemigo = shot4;
                range1 = 0.75f;
                range2 = 1.5f;
                startWait = 0.25f;
            }
            StartCoroutine(SpawnWaves());
        }
    }

    /// <summary>
    /// Loops without end, and stops only when the object is destroyed or disabled as a GameObject.
    /// </summary>
    IEnumerator SpawnWaves()
    {
        yield return new WaitForSeconds(startWait);
        while (true)
        {
            for (int i = 0; i < 5; i++)
            {
                disparar();
                yield return new WaitForSeconds(Random.Range(range1, range2));
            }
            yield return new WaitForSeconds(Random.Range(range1, range2));
        }
    }

    void disparar()
    {
        Vector3 cañonDerecho1 = new Vector3(cañonDerecho.transform.position.x, cañonDerecho.transform.position.y, cañonDerecho.transform.position.z - 0.6f);
        Vector3 cañonIzquierdo1 = new Vector3(cañonIzquierdo.transform.position.x, cañonIzquierdo.transform.position.y, cañonIzquierdo.transform.position.z - 0.6f);
        Instantiate(shotEnemigo, cañonDerecho1, cañonDerecho.transform.rotation);
        Instantiate(shotEnemigo, cañonIzquierdo1, cañonIzquierdo.transform.rotation);
    }

    void Fire()
    {
        Vector3 cañonDerecho1 = new Vector3(cañonDerecho.transform.position.x, cañonDerecho.transform.position.y, cañonDerecho.transform.position.z - 0.6f);
        Vector3 cañonIzquierdo1 = new Vector3(cañonIzquierdo.transform.position.x, cañonIzquierdo.transform.position.y, cañonIzquierdo.transform.position.z - 0.6f);
        Instantiate(shotEnemigo, cañonDerecho1, cañonDerecho.transform.rotation);
        Instantiate(shotEnemigo, cañonIzquierdo1, cañonIzquierdo.transform.rotation);
    }
}
