/*
 * Keeps the second boss inert until the level progress bar is almost full, then brings it in and
 * activates its movement, health and shooting. Start stores "isBoss2" as "True", which makes
 * VidaBoss show the shield and route hits through it first. Start also caches tagged scene objects
 * and disables the boss's child colliders. Update starts the entry tween once the bar reaches
 * 0.99. When the boss is within 1 unit of the tween's target x, Update enables MoverBoss2,
 * VidaBoss, DisparoBoss and the colliders. The count field limits that activation to once.
 */
using UnityEngine;

public class Boss2WillAppear : MonoBehaviour
{
    int count;
    private Transform posicionTargetBoss;
    private UISprite barraProgreso;
    private UISprite barraVidaBoss;
    private TweenPosition tweenBarraVidaBoss;
    private Transform posicionBoss;
    private MeshCollider[] colliders;
    private DisparoBoss disparoBoss;
    private VidaBoss vidaBoss;
    private MoverBoss2 moverBoss2;
    private TweenPosition tweenBoss;
    private MeshCollider colliderNave;

    private void Start()
    {
        count = 0;
        // VidaBoss compares this key with "True" to decide whether to fill the shield bar and
        // activate the shield.
        PlayerPrefs.SetString("isBoss2", "True");
        barraProgreso = GameObject.FindGameObjectWithTag("cargaBarraProgreso").GetComponent<UISprite>();
        barraVidaBoss = GameObject.FindGameObjectWithTag("barraVidaBoss").GetComponentInChildren<UISprite>();
        tweenBarraVidaBoss = GameObject.FindGameObjectWithTag("BarraBoss").GetComponent<TweenPosition>();
        posicionBoss = gameObject.GetComponent<Transform>();
        disparoBoss = gameObject.GetComponent<DisparoBoss>();
        vidaBoss = gameObject.GetComponent<VidaBoss>();
        moverBoss2 = gameObject.GetComponent<MoverBoss2>();
        tweenBoss = gameObject.GetComponent<TweenPosition>();
        colliders = gameObject.GetComponentsInChildren<MeshCollider>();
        // Disabled colliders stop the boss from being hit or colliding while it slides in.
        foreach (MeshCollider collider in colliders) { collider.enabled = false; }
        colliderNave = GameObject.FindGameObjectWithTag("NavePlayer").GetComponent<MeshCollider>();
    }

    private void Update()
    {
        if (barraProgreso.fillAmount >= 0.99f)
        {
            // Until activation, PlayForward is issued again on every frame.
            if (count == 0) { tweenBoss.PlayForward(); }
            if (count == 0)
            {
                // The test passes when x ≤ to.x + 1, for example at x = 15.8 when the target is
                // 15.
                if (posicionBoss.position.x <= tweenBoss.to.x + 1.0f)
                {
                    // After this increment, neither count == 0 check passes again, so this block
                    // runs only once.
                    count++;
                    tweenBarraVidaBoss.PlayForward();
                    moverBoss2.enabled = true;
                    vidaBoss.enabled = true;
                    disparoBoss.enabled = true;
                    foreach (MeshCollider collider in colliders) { collider.enabled = true; }
                    // Re-enables the player ship's collider if it was turned off before the boss
                    // arrives.
                    if (colliderNave != null)
                    {
                        if (!colliderNave.enabled)
                        {
                            colliderNave.enabled = true;
                        }
                    }
                }
            }
        }
    }
}
