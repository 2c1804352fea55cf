/*
 * Drives the second boss's attacks with two coroutines started in Start. Both coroutines stop
 * looping once the player health bar's fillAmount is no longer above zero. The first coroutine
 * fires pairs of shots from the left and right cannons in bursts. The second fires a laser from
 * the missile spawn at random intervals.
 */
using System.Collections;
using UnityEngine;

public class DisparoBoss : MonoBehaviour
{
    public GameObject shot;
    public GameObject shotLaser;
    public Transform shotSpawnDer;
    public Transform shotSpawnIzq;
    public Transform shotSpawnMisil;
    public Transform NaveEnemiga;
    private float range1;
    private float range2;
    private float startWait;
    private UISprite vidaNave;

    void Start()
    {
        // Disabling the component does not stop the coroutines started below, because Unity keeps
        // a MonoBehaviour's coroutines running while it is disabled.
        enabled = false;
        vidaNave = GameObject.FindGameObjectWithTag("CargaBarraVidaNave").GetComponent<UISprite>();
        range1 = 1.0f;
        range2 = 2.5f;
        StartCoroutine(SpawnWaves());
        StartCoroutine(SpawnWaves2());
    }

    /// <summary>
    /// After 1 s, fires five shot pairs, each followed by a random 1.0–2.5 s wait, then waits one
    /// more random interval before the next burst.
    /// </summary>
    IEnumerator SpawnWaves()
    {
        yield return new WaitForSeconds(1.0f);
        while (vidaNave.fillAmount > 0)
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
        if (vidaNave.fillAmount > 0)
        {
            // Shifts each shot 4.25 units along negative x from its spawn point and places it on
            // the boss's own z plane.
            Vector3 cañonDerecho = new Vector3(shotSpawnDer.position.x - 4.25f, shotSpawnDer.position.y, GetComponent<Transform>().position.z);
            Vector3 cañonIzquierdo = new Vector3(shotSpawnIzq.position.x - 4.25f, shotSpawnIzq.position.y, GetComponent<Transform>().position.z);
            Instantiate(shot, cañonDerecho, shotSpawnDer.rotation);
            Instantiate(shot, cañonIzquierdo, shotSpawnIzq.rotation);
        }
    }

    /// <summary>
    /// After 5 s, fires one laser every random 0.5–4.0 s.
    /// </summary>
    IEnumerator SpawnWaves2()
    {
        yield return new WaitForSeconds(5.0f);
        while (vidaNave.fillAmount > 0)
        {
            if (vidaNave.fillAmount > 0)
            {
                Vector3 cañonMisil = new Vector3(shotSpawnMisil.position.x, shotSpawnMisil.position.y, GetComponent<Transform>().position.z);
                Instantiate(shotLaser, cañonMisil, shotSpawnMisil.rotation);
            }
            yield return new WaitForSeconds(Random.Range(0.5f,4.0f));
        }
    }
}
