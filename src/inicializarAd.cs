/*
 * Initializes Unity Ads with the serialized game ID in Awake, but only when the network is
 * reachable. The false argument turns test mode off.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class inicializarAd : MonoBehaviour
{
    [SerializeField]
    private string idGame = "YOUR_GAME_ID";

    private void Awake()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable) { print("No hay internet"); }
        else { Advertisement.Initialize(idGame, false); }
    }
}
