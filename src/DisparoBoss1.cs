/*
 * Fires a pair of boss shots every 2 s, starting after 0.5 s. Each pair fires only while the
 * player health bar is above zero. The shots start 4.85 units along negative x and 2 units along
 * negative z from each cannon.
 */
using UnityEngine;

public class DisparoBoss1 : MonoBehaviour
{
    public GameObject shot;
    public Transform cañonDerecho;
    public Transform cañonIzquierdo;
    public Transform NaveEnemiga;
    private UISprite vidaNave;

    void Start()
    {
        vidaNave = GameObject.FindGameObjectWithTag("CargaBarraVidaNave").GetComponent<UISprite>();
        InvokeRepeating("Fire", 0.5f, 2f);
    }

    void Fire()
    {
        if (vidaNave.fillAmount > 0)
        {
            Vector3 cañonDerecho1 = new Vector3(cañonDerecho.transform.position.x - 4.85f, cañonDerecho.transform.position.y, cañonDerecho.transform.position.z - 2f);
            Vector3 cañonIzquierdo1 = new Vector3(cañonIzquierdo.transform.position.x - 4.85f, cañonIzquierdo.transform.position.y, cañonIzquierdo.transform.position.z - 2f);
            Instantiate(shot, cañonDerecho1, cañonDerecho.transform.rotation);
            Instantiate(shot, cañonIzquierdo1, cañonIzquierdo.transform.rotation);
        }
    }
}
