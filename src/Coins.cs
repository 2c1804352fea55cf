/*
 * Keeps the player's coin total in the "Coins" preference: Start loads it, and AddScore adds to
 * it, writes it back and refreshes the label.
 */
using UnityEngine;

public class Coins : MonoBehaviour 
{
	
	
	private int coinCount;
	
     public UILabel coinLabel;
    
    
    void Start()
    {
        coinCount = PlayerPrefs.GetInt("Coins");
        
        if (coinLabel != null)
        {
            UpdateScore();
        }
    }
    
    public void AddScore(int newScoreValue)
    {
        
        coinCount += newScoreValue;
        
        UpdateScore();

        

    }
	
   void UpdateScore()
   {
       
       PlayerPrefs.SetInt("Coins", coinCount);
       coinLabel.text = coinCount.ToString();


       
      
   }
	
	
	
}
