/*
 * Unlocks shop slots from the player's coin total and records purchases. Every frame, Update
 * checks the saved "Coins" value against fixed thresholds from 500 to 6000. For each threshold
 * reached it enables that slot's collider, whitens its button and destroys its lock sprite. When
 * the slot's "CoinN" flag is 1 it also shows the slot's frame. The buyItem methods each send an
 * analytics event, set the matching purchase flag and write upgrade stats to PlayerPrefs, then
 * save.
 */
using UnityEngine;
using UnityEngine.Analytics;

public class VerificarCoins : MonoBehaviour
{
	/// <summary>
	/// frameN is shown at full alpha once its purchase flag is set. frame9 pairs with the "Coin10"
	/// flag.
	/// </summary>
	public UISprite frame1;

	public UISprite frame2;

	public UISprite frame3;

	public UISprite frame4;

	public UISprite frame5;

	public UISprite frame6;

	public UISprite frame7;

	public UISprite frame9;

	/// <summary>
	/// Colliders are enabled once their coin threshold is reached, which makes the slot clickable.
	/// </summary>
	public BoxCollider coll1;

	public BoxCollider coll2;

	public BoxCollider coll3;

	public BoxCollider coll4;

	public BoxCollider coll5;

	public BoxCollider coll6;

	public BoxCollider coll7;

	public BoxCollider coll9;

	/// <summary>
	/// Buttons are tinted white on unlock.
	/// </summary>
	public UISprite btn1;

	public UISprite btn2;

	public UISprite btn3;

	public UISprite btn4;

	public UISprite btn5;

	public UISprite btn6;

	public UISprite btn7;

	public UISprite btn9;

	/// <summary>
	/// Lock sprites are destroyed on unlock. candado8 belongs to the 6000-coin slot, which uses
	/// frame9, coll9 and btn9.
	/// </summary>
	public UISprite candado1;

	public UISprite candado2;

	public UISprite candado3;

	public UISprite candado4;

	public UISprite candado5;

	public UISprite candado6;

	public UISprite candado7;

	public UISprite candado8;
	/// <summary>
	/// The thresholds are checked on their own, so several slots can open at once. With 1200 coins,
	/// slots 1 and 2 open. Nothing here disables a slot again, so an unlock lasts for the rest of
	/// the scene even if Coins drops.
	/// </summary>
	private void Update()
	{
		if (PlayerPrefs.GetInt("Coins") >= 500)
		{
			coll1.enabled = true;
			btn1.color = Color.white;
            DestroyObject(candado1);
			if (PlayerPrefs.GetInt("Coin1") == 1)
			{
				frame1.alpha = 1f;
			}
		}
		if (PlayerPrefs.GetInt("Coins") >= 1000)
		{
			coll2.enabled = true;
			btn2.color = Color.white;
            DestroyObject(candado2);
			if (PlayerPrefs.GetInt("Coin2") == 1)
			{
				frame2.alpha = 1f;
			}
		}
		if (PlayerPrefs.GetInt("Coins") >= 1500)
		{
			coll3.enabled = true;
			btn3.color = Color.white;
            DestroyObject(candado3);
			if (PlayerPrefs.GetInt("Coin3") == 1)
			{
				frame3.alpha = 1f;
			}
		}
		if (PlayerPrefs.GetInt("Coins") >= 2000)
		{
			coll4.enabled = true;
			btn4.color = Color.white;
            DestroyObject(candado4);
			if (PlayerPrefs.GetInt("Coin4") == 1)
			{
				frame4.alpha = 1f;
			}
		}
		if (PlayerPrefs.GetInt("Coins") >= 3000)
		{
			coll5.enabled = true;
			btn5.color = Color.white;
            DestroyObject(candado5);
			if (PlayerPrefs.GetInt("Coin5") == 1)
			{
				frame5.alpha = 1f;
			}
		}
		if (PlayerPrefs.GetInt("Coins") >= 4000)
		{
			coll6.enabled = true;
			btn6.color = Color.white;
            DestroyObject(candado6);
			if (PlayerPrefs.GetInt("Coin6") == 1)
			{
				frame6.alpha = 1f;
			}
		}
		if (PlayerPrefs.GetInt("Coins") >= 5000)
		{
			coll7.enabled = true;
			btn7.color = Color.white;
            DestroyObject(candado7);
			if (PlayerPrefs.GetInt("Coin7") == 1)
			{
				frame7.alpha = 1f;
			}
		}
		if (PlayerPrefs.GetInt("Coins") >= 6000)
		{
			coll9.enabled = true;
			btn9.color = Color.white;
            DestroyObject(candado8);
			if (PlayerPrefs.GetInt("Coin10") == 1)
			{
				frame9.alpha = 1f;
			}
		}
	}

	public void buyItem()
	{
		Analytics.CustomEvent("upgradeShot1", null);
		PlayerPrefs.SetInt("Coin1", 1);
		// Each shot upgrade overwrites armorDamage rather than adding to it: 1, then 1.5, then 2.
		PlayerPrefs.SetFloat("armorDamage", 1f);
		PlayerPrefs.Save();
	}

	public void buyItem1()
	{
		Analytics.CustomEvent("upgradeShot2", null);
		PlayerPrefs.SetInt("Coin2", 1);
		PlayerPrefs.SetFloat("armorDamage", 1.5f);
		PlayerPrefs.Save();
	}

	public void buyItem2()
	{
		Analytics.CustomEvent("upgradeResistenciaNave", null);
		PlayerPrefs.SetInt("Coin3", 1);
		// The bar step is the reciprocal of the stat: resistance 4 pairs with 0.25 per hit.
		PlayerPrefs.SetFloat("vidaNaveResistencia", 4f);
		PlayerPrefs.SetFloat("barraVidaNave", 0.25f);
		PlayerPrefs.Save();
	}

	public void buyItem3()
	{
		Analytics.CustomEvent("upgradeShot3", null);
		PlayerPrefs.SetInt("Coin4", 1);
		PlayerPrefs.SetFloat("armorDamage", 2f);
		PlayerPrefs.Save();
	}

	public void buyItem4()
	{
		Analytics.CustomEvent("upgradeShot4", null);
		PlayerPrefs.SetInt("Coin5", 1);
		// Shield 2 pairs with a bar step of 0.5, the same reciprocal rule.
		PlayerPrefs.SetFloat("playerShield", 2f);
		PlayerPrefs.SetFloat("playerShieldBarra", 0.5f);
		PlayerPrefs.Save();
	}

	public void buyItem5()
	{
		Analytics.CustomEvent("getShieldNave", null);
		PlayerPrefs.SetInt("Coin6", 1);
		// Sets armorDamage to 2, the same value that buyItem3 writes.
		PlayerPrefs.SetFloat("armorDamage", 2f);
		PlayerPrefs.Save();
	}

	public void buyItem6()
	{
		Analytics.CustomEvent("upgradeShieldNave", null);
		PlayerPrefs.SetInt("Coin7", 1);
		// Shield 4 pairs with a bar step of 0.25.
		PlayerPrefs.SetFloat("playerShield", 4f);
		PlayerPrefs.SetFloat("playerShieldBarra", 0.25f);
		PlayerPrefs.Save();
	}

	public void buyItem7()
	{
		Analytics.CustomEvent("upgradeOportunidadesGame", null);
		PlayerPrefs.SetInt("Coin10", 1);
		// Sets 5 chances right away. The "Coin10" flag also makes VidasJugador refill to 5 instead
		// of 3.
		PlayerPrefs.SetInt("oportunidades", 5);
		PlayerPrefs.SetString("aumetoDeOportunidades", "True");
		PlayerPrefs.Save();
	}
}
