/*
 * Shows collected coins as a count over the total in the label. The total comes from the prefs key
 * NumberCoin plus the build index minus two. Update takes CoinTriggerScript's coinCount whenever it
 * raises coinTaken, then clears that flag.
 */
using UnityEngine;


public class CoinScript : MonoBehaviour {
	
	CoinTriggerScript coinTrigger;
	public static int displayCoin=0;
	
	public int numberCoin;
	UILabel uiLabel;
	 public GameObject[] allCoins;
	
	// Use this for initialization
	void Start ()
	{
		int level=Application.loadedLevel-2;
		
		
		numberCoin=PlayerPrefs.GetInt("NumberCoin"+level);
		
		
		allCoins=new GameObject[numberCoin];
		
		 for (int i = 0; i < numberCoin; i++)
		{
			allCoins[i] = GameObject.Find("Coin"+(i+1));
		}
		
		
		uiLabel = GetComponent<UILabel>();
		
		
		if(CoinTriggerScript.coinCount == 0)
		{
			
			displayCoin=0;
		}
		
		else
		{
			displayCoin=CoinTriggerScript.coinCount;
			
			
			// When a retry keeps the tally at N, objects Coin1 to CoinN are hidden, so N must not
			// exceed the level's total.
			for(int i=0;i<displayCoin;i++)
			{
				allCoins[i].SetActive(false);
			}
		}
		
		
		coinTrigger=GameObject.Find("CoinTrigger").GetComponent<CoinTriggerScript>();
		
	}
	
	
	// Update is called once per frame
	void Update () 
	{
		if(coinTrigger.coinTaken)
		{
			displayCoin=CoinTriggerScript.coinCount;
			
			coinTrigger.coinTaken=false;
		}
		
		
		CoinDisplay(numberCoin);
	}
	
	
	void CoinDisplay(int coins)
	{
		uiLabel.text=displayCoin.ToString()+"/"+coins.ToString();
	}
}
