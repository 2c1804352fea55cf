/*
 * Keeps a boss inert until the level progress bar is almost full, then slides it in and turns it
 * into an active enemy. Start stores "isBoss2" as "False", which VidaBoss reads to decide whether
 * hits go to a shield. It then finds the scene objects by tag and disables the boss's child
 * colliders. Update waits for the progress bar to reach 0.99, plays the entry tween and, when the
 * boss arrives, switches on movement, health, shooting and colliders. The count field keeps that
 * switch-on from running more than once.
 */
using UnityEngine;

public class Boss1WillAppear : MonoBehaviour
{
    int count;
    private Transform posicionTargetBoss;
    private UISprite barraProgreso;
    private UISprite barraVidaBoss;
    private TweenPosition tweenBarraVidaBoss;
    private Transform posicionBoss;
    private MeshCollider[] colliders;
    private DisparoBoss1 disparoBoss;
    private VidaBoss vidaBoss;
    private MoverBoss moverBoss;
    private TweenPosition tweenBoss;
    private MeshCollider colliderNave;

    private void Start()
    {
        count = 0;
        // "False" makes VidaBoss skip the shield, so player shots go straight to health.
        PlayerPrefs.SetString("isBoss2", "False");
        barraProgreso = GameObject.FindGameObjectWithTag("cargaBarraProgreso").GetComponent<UISprite>();
        barraVidaBoss = GameObject.FindGameObjectWithTag("barraVidaBoss").GetComponentInChildren<UISprite>();
        tweenBarraVidaBoss = GameObject.FindGameObjectWithTag("BarraBoss").GetComponent<TweenPosition>();
        posicionBoss = gameObject.GetComponent<Transform>();
        disparoBoss = gameObject.GetComponent<DisparoBoss1>();
        vidaBoss = gameObject.GetComponent<VidaBoss>();
        moverBoss = gameObject.GetComponent<MoverBoss>();
        tweenBoss = gameObject.GetComponent<TweenPosition>();
        colliders = gameObject.GetComponentsInChildren<MeshCollider>();
        // Colliders stay off during the entry, so the boss cannot be hit or collide until it
        // arrives.
        foreach (MeshCollider collider in colliders) { collider.enabled = false; }
        colliderNave = GameObject.FindGameObjectWithTag("NavePlayer").GetComponent<MeshCollider>();
    }

    private void Update()
    {
        if (barraProgreso.fillAmount >= 0.99f)
        {
            // While count is 0, PlayForward is called again on every frame until the arrival test
            // below passes.
            if (count == 0) { tweenBoss.PlayForward(); }
            if (count == 0)
            {
                // The arrival test passes once x is at most 1 unit above the tween target. With
                // to.x = 20, it passes at any x ≤ 21.
                if (posicionBoss.position.x <= tweenBoss.to.x + 1.0f)
                {
                    // Setting count to 1 stops both the tween call and this activation from
                    // running on later frames.
                    count++;
                    tweenBarraVidaBoss.PlayForward();
                    moverBoss.enabled = true;
                    vidaBoss.enabled = true;
                    disparoBoss.enabled = true;
                    foreach (MeshCollider collider in colliders) { collider.enabled = true; }
                    // Turns the player ship's collider back on if it was disabled, so the ship can
                    // collide again once the fight starts.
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
