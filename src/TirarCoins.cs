/*
 * Spawns coin prefabs at the cannon in endless waves of three, at random whole-number heights and
 * random intervals.
 */
using UnityEngine;
using System.Collections;
 
public class TirarCoins : MonoBehaviour
{
	public GameObject coin;
 	public Transform cañon;
 
	public float range1;
	public float range2;
 	public float startWait;

	void Awake () 
	{
		// Start, and so spawning, waits until another script enables this component.
		enabled = false;
	}

	void Start()
	{
		StartCoroutine(SpawnWaves());
	}
 
 	IEnumerator SpawnWaves()
	{
		yield return new WaitForSeconds(startWait);

		while(true)
		{
			for(int i = 0; i < 3; i++)
			{
				tirarCoin();

				yield return new WaitForSeconds(Random.Range(range1,range2));
			}

			yield return new WaitForSeconds(Random.Range(range1,range2));
		}
	}

	void tirarCoin ()
	{
		// The integer overload excludes the maximum, so heights run from -5 to 4.
		int alturaRandom = Random.Range(-5, 5);

		Vector3 coinPosition = new Vector3(cañon.transform.position.x, alturaRandom, cañon.transform.position.z-0.6f);

 		Instantiate(coin, coinPosition, cañon.transform.rotation);

	}

}
