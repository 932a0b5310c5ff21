/*
 * Builds the level grid for four themes from saved star counts. Awake reads 25 star values per
 * theme from PlayerPrefs and finds each level button and its three star icons by child name. Start
 * then locks or unlocks levels, shows the earned stars, and writes per-theme totals into labels.
 * Awake must run first, because Start indexes the arrays it fills.
 */
using UnityEngine;

public class LevelLockScript : MonoBehaviour {

	public GameObject[] desertObjects;
	public GameObject[] iceObjects;
	public GameObject[] darkObjects;
	public GameObject[] sunObjects;

	public int[] desertStars;
	public int[] iceStars;
	public int[] darkStars;
	public int[] sunStars;

	/// <summary>
	/// Indexed [level, star], both zero-based. Row i holds the star icons named "1" to "3" under
	/// level button i+1.
	/// </summary>
	public GameObject[,] desertStarsDisplay;
	public GameObject[,] iceStarsDisplay;
	public GameObject[,] darkStarsDisplay;
	public GameObject[,] sunStarsDisplay;

	public UISprite[] desertSprites;
	public UISprite[] iceSprites;
	public UISprite[] darkSprites;
	public UISprite[] sunSprites;

	public Transform desert;
	public Transform ice;
	public Transform dark;
	public Transform sun;

	/// <summary>
	/// Per-theme sums, in the order desert, ice, dark, sun.
	/// </summary>
	public int[] totalStars;
	
	
	// Use this for initialization
	void Awake () {

		desertObjects = new GameObject[25];
		iceObjects = new GameObject[25];
		darkObjects = new GameObject[25];
		sunObjects = new GameObject[25];

		desertStars = new int[25];
		iceStars = new int[25];
		darkStars = new int[25];
		sunStars = new int[25];

		desertStarsDisplay = new GameObject[25,3];
		iceStarsDisplay = new GameObject[25,3];
		darkStarsDisplay = new GameObject[25,3];
		sunStarsDisplay = new GameObject[25,3];

		desertSprites = new UISprite[25];
		iceSprites = new UISprite[25];
		darkSprites = new UISprite[25];
		sunSprites = new UISprite[25];
		
		totalStars = new int[4];//for the stars in different theme
		
		// Keys are one-based, for example DesertStars1 for the first level, and a missing key
		// reads as 0. Each theme transform needs children named "1" to "25", each with children
		// "1" to "3"; otherwise .gameObject is read on a null child and throws.
		for(int i=1; i<=desertObjects.Length; i++)
		{
			desertStars[i-1] = PlayerPrefs.GetInt("DesertStars"+i);
			iceStars[i-1] = PlayerPrefs.GetInt("IceStars"+i);
			darkStars[i-1] = PlayerPrefs.GetInt("DarkStars"+i);
			sunStars[i-1] = PlayerPrefs.GetInt("SunStars"+i);
			desertObjects[i-1] = desert.FindChild(i.ToString()).gameObject;
			iceObjects[i-1] = ice.FindChild(i.ToString()).gameObject;
			darkObjects[i-1] = dark.FindChild(i.ToString()).gameObject;
			sunObjects[i-1] = sun.FindChild(i.ToString()).gameObject;

			for(int j=1; j<=3; j++)
			{
				desertStarsDisplay[i-1,j-1] = desertObjects[i-1].transform.FindChild(j.ToString()).gameObject;		
				iceStarsDisplay[i-1,j-1] = iceObjects[i-1].transform.FindChild(j.ToString()).gameObject;		
				darkStarsDisplay[i-1,j-1] = darkObjects[i-1].transform.FindChild(j.ToString()).gameObject;		
				sunStarsDisplay[i-1,j-1] = sunObjects[i-1].transform.FindChild(j.ToString()).gameObject;		
			}
		}
	}
	
	void Start()
	{
		// Starts at index 1, so the first level of each theme is never locked here and keeps its
		// scene state. A level unlocks when the previous one has at least two stars. For example,
		// DesertStars3 = 2 unlocks desert level 4 (index 3) and enables its collider so taps reach
		// it; fewer stars disable the collider.
		for(int i=1; i<desertObjects.Length; i++)
		{
			// For Desert
			desertSprites[i] = desertObjects[i].GetComponent<UISprite>();
			
			if(desertStars[i-1] >= 2) //if the previous level has at least 2 stars
			{
				desertSprites[i].spriteName = "Desert";
				desertObjects[i].collider.enabled = true;
			}
			else
			{
				desertSprites[i].spriteName = "DesertLock";
				desertObjects[i].collider.enabled = false;
			}
			// For Ice
			iceSprites[i] = iceObjects[i].GetComponent<UISprite>();
			
			if(iceStars[i-1] >= 2)
			{
				iceSprites[i].spriteName = "Ice";
				iceObjects[i].collider.enabled = true;
			}
			else
			{
				iceSprites[i].spriteName = "IceLock";
				iceObjects[i].collider.enabled = false;
			}
			// For Dark
			darkSprites[i] = darkObjects[i].GetComponent<UISprite>();
			
			if(darkStars[i-1] >= 2)
			{
				darkSprites[i].spriteName = "Dark";
				darkObjects[i].collider.enabled = true;
			}
			else
			{
				darkSprites[i].spriteName = "DarkLock";
				darkObjects[i].collider.enabled = false;
			}
			// For Sun
			sunSprites[i] = sunObjects[i].GetComponent<UISprite>();
			
			if(sunStars[i-1] >= 2)
			{
				sunSprites[i].spriteName = "Sun";
				sunObjects[i].collider.enabled = true;
			}
			else
			{
				sunSprites[i].spriteName = "SunLock";
				sunObjects[i].collider.enabled = false;
			}
		}
		
		
		for(int i=1; i<=desertStars.Length; i++)
		{
			for(int j=1; j<=3; j++)
			{
				
				//logic here displays right number of stars acc to each level
				if (desertStars[i-1] == 0)
				{
					desertStarsDisplay[i-1,j-1].SetActive(false);
					
				}
				else if (desertStars[i-1] == 1)
				{
					if(j == 1)
					{
						desertStarsDisplay[i-1,j-1].SetActive(true);
					}
					else
					{
						desertStarsDisplay[i-1,j-1].SetActive(false);
					}
					
				}
				else if (desertStars[i-1] == 2)
				{
					Debug.Log(i);
					if(j == 3)
					{
						desertStarsDisplay[i-1,j-1].SetActive(false);
					}
					else
					{
						desertStarsDisplay[i-1,j-1].SetActive(true);
					}
				}
				else if (desertStars[i-1] == 3)
				{
					desertStarsDisplay[i-1,j-1].SetActive(true);
				}




				if(iceStars[i-1] == 0)
				{
					iceStarsDisplay[i-1,j-1].SetActive(false);
				}
				else if (iceStars[i-1] == 1)
				{
					if(j == 1)
					{
						iceStarsDisplay[i-1,j-1].SetActive(true);
					}
					else
					{
						iceStarsDisplay[i-1,j-1].SetActive(false);
					}
				}
				else if (iceStars[i-1] == 2)
				{
					if(j == 3)
					{
						iceStarsDisplay[i-1,j-1].SetActive(false);
					}
					else
					{
						iceStarsDisplay[i-1,j-1].SetActive(true);
					}
				}
				else if (iceStars[i-1] == 3)
				{
					iceStarsDisplay[i-1,j-1].SetActive(true);
				}

				if(darkStars[i-1] == 0)
				{
					darkStarsDisplay[i-1,j-1].SetActive(false);
				}
				else if (darkStars[i-1] == 1)
				{
					if(j == 1)
					{
						darkStarsDisplay[i-1,j-1].SetActive(true);
					}
					else
					{
						darkStarsDisplay[i-1,j-1].SetActive(false);
					}
				}
				else if (darkStars[i-1] == 2)
				{
					if(j == 3)
					{
						darkStarsDisplay[i-1,j-1].SetActive(false);
					}
					else
					{
						darkStarsDisplay[i-1,j-1].SetActive(true);
					}
				}
				else if (darkStars[i-1] == 3)
				{
					darkStarsDisplay[i-1,j-1].SetActive(true);
				}

				if(sunStars[i-1] == 0)
				{
					sunStarsDisplay[i-1,j-1].SetActive(false);
				}
				else if (sunStars[i-1] == 1)
				{
					if(j == 1)
					{
						sunStarsDisplay[i-1,j-1].SetActive(true);
					}
					else
					{
						sunStarsDisplay[i-1,j-1].SetActive(false);
					}
				}
				else if (sunStars[i-1] == 2)
				{
					if(j == 3)
					{
						sunStarsDisplay[i-1,j-1].SetActive(false);
					}
					else
					{
						sunStarsDisplay[i-1,j-1].SetActive(true);
					}
				}
				else if (sunStars[i-1] == 3)
				{
					sunStarsDisplay[i-1,j-1].SetActive(true);
				}
			}
		}
		
		// Totals accumulate onto totalStars, which Awake created as zeros. Each label is rewritten
		// on every pass, so after the loop it holds the full sum. Example: desert stars 3, 2 and
		// the rest 0 end at 5.
		for(int i=1; i<=desertStars.Length; i++)
		{

			totalStars[0] += desertStars[i-1];
			
			desert.FindChild("StarAnchor").FindChild("TotalStars").GetComponent<UILabel>().text=totalStars[0].ToString();
			
			totalStars[1] += iceStars[i-1];
		
			ice.FindChild("StarAnchor").FindChild("TotalStars").GetComponent<UILabel>().text=totalStars[1].ToString();
			
			totalStars[2] += darkStars[i-1];
			
			dark.FindChild("StarAnchor").FindChild("TotalStars").GetComponent<UILabel>().text=totalStars[2].ToString();
			
			totalStars[3] += sunStars[i-1];
			
			sun.FindChild("StarAnchor").FindChild("TotalStars").GetComponent<UILabel>().text=totalStars[3].ToString();
		
		}
		
	}
	
	
}
