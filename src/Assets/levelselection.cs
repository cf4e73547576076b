/*
 * Drives the level-selection screen. On start it restores normal time, hides the lock over each
 * level whose predecessor has PlayerPrefs key lN equal to 1, and clears thirty static lvl flags.
 * Each level button method sets its own flag and, through load, starts a coroutine that shows an
 * interstitial and a banner, reveals the loading object and loads the gameplay scene. The flags
 * are static, so they survive that scene load, and gameplay.Start reads them to pick which level
 * to build.
 */
using UnityEngine;
using DarkTonic.MasterAudio;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;


public class levelselection : MonoBehaviour
{
public GameObject advertisementpannel;

	/// <summary>
	/// These are read by gameplay.Start after the scene change. Static fields keep their values
	/// across scene loads, unlike the objects in this scene.
	/// </summary>
	public static  bool lvl1;
	public static  bool lvl2;
	public static  bool lvl3;
	public static  bool lvl4;
	public static  bool lvl5;
	public static  bool lvl6;
	public static  bool lvl7;
	public static  bool lvl8;
	public static  bool lvl9;
	public static  bool lvl10;
	public static  bool lvl11;
	public static  bool lvl12;
	public static  bool lvl13;
	public static  bool lvl14;
	public static  bool lvl15;
	public static  bool lvl16;
	public static  bool lvl17;
	public static  bool lvl18;
	public static  bool lvl19;
	public static  bool lvl20;
	public static  bool lvl21;
	public static  bool lvl22;
	public static  bool lvl23;
	public static  bool lvl24;
	public static  bool lvl25;
	public static  bool lvl26;
	public static  bool lvl27;
	public static  bool lvl28;
	public static  bool lvl29;
	public static  bool lvl30;

	/// <summary>
	/// Lock overlays start at 2 because level 1 has no lock field and is always playable.
	/// </summary>
	public GameObject lock2;
	public GameObject lock3;
	public GameObject lock4;
	public GameObject lock5;
	public GameObject lock6;
	public GameObject lock7;
	public GameObject lock8;
	public GameObject lock9;
	public GameObject lock10;
	public GameObject lock11;
	public GameObject lock12;
	public GameObject lock13;
	public GameObject lock14;
	public GameObject lock15;
	public GameObject lock16;
	public GameObject lock17;
	public GameObject lock18;
	public GameObject lock19;
	public GameObject lock20;
	public GameObject lock21;
	public GameObject lock22;
	public GameObject lock23;
	public GameObject lock24;
	public GameObject lock25;
	public GameObject lock26;
	public GameObject lock27;
	public GameObject lock28;
	public GameObject lock29;
	public GameObject lock30;
	public GameObject loading;
	/// <summary>
	/// This is set by each level method and cleared by Update on the next frame. Nothing else in
	/// this class reads it.
	/// </summary>
	bool once;

	/// <summary>
	/// This is assigned in Start and stays null until then.
	/// </summary>
	private static levelselection instance;


	public static levelselection Instance 
	{
		get 
		{ 
			return instance; 
		}
	}
		void Start ()
		{
		instance = this;
		once = false;

		loading.SetActive(false);



		// The gameplay pause and result panels leave timeScale at 0.01 when the player arrives
		// through next(). At that scale, the 0.1 s wait in delaynewlevel would last 10 real
		// seconds.
		Time.timeScale = 1;

		// GetInt returns 0 for a key never written, so on a fresh install every lock from 2 to 30
		// shows. Each lock N depends on key l(N-1), which gameplay.Update writes when level N-1 is
		// completed. Key l30 is not read here.
		if (PlayerPrefs.GetInt ("l1") == 1) 
			{
				lock2.SetActive (false);
			} else
			{lock2.SetActive (true);} 

		if (PlayerPrefs.GetInt ("l2") == 1)
			{
				lock3.SetActive (false);
			} else
			{lock3.SetActive (true);}

		if (PlayerPrefs.GetInt ("l3") == 1) 
			{
				lock4.SetActive (false);
			} else
			{lock4.SetActive (true);}

		if (PlayerPrefs.GetInt ("l4") == 1) 
			{
				lock5.SetActive (false);
			} else
			{lock5.SetActive (true);}

		if (PlayerPrefs.GetInt ("l5") == 1) 
			{
				lock6.SetActive (false);
			} else
			{lock6.SetActive (true);}

		if (PlayerPrefs.GetInt ("l6") == 1) 
			{
				lock7.SetActive (false);
			} else
			{lock7.SetActive (true);}

		if (PlayerPrefs.GetInt ("l7") == 1) 
			{
				lock8.SetActive (false);
			} else
			{lock8.SetActive (true);}

		if (PlayerPrefs.GetInt ("l8") == 1) 
			{
				lock9.SetActive (false);
			} else
			{lock9.SetActive (true);}

		if (PlayerPrefs.GetInt ("l9") == 1) 
			{
				lock10.SetActive (false);
			} else
			{lock10.SetActive (true);}

		if (PlayerPrefs.GetInt ("l10") == 1)
			{
				lock11.SetActive (false);
			} else
			{lock11.SetActive (true);}

		if (PlayerPrefs.GetInt ("l11") == 1)
			{
				lock12.SetActive (false);
			} else
			{lock12.SetActive (true);}

		if (PlayerPrefs.GetInt ("l12") == 1) 
			{
				lock13.SetActive (false);
			} else
			{lock13.SetActive (true);}

		if (PlayerPrefs.GetInt ("l13") == 1) 
			{
				lock14.SetActive (false);
			} else
			{lock14.SetActive (true);}

		if (PlayerPrefs.GetInt ("l14") == 1) 
			{
				lock15.SetActive (false);
			} else
			{lock15.SetActive (true);}

		if (PlayerPrefs.GetInt ("l15") == 1) 
			{
				lock16.SetActive (false);
			} else
			{lock16.SetActive (true);}

		if (PlayerPrefs.GetInt ("l16") == 1) 
			{
				lock17.SetActive (false);
			} else
			{lock17.SetActive (true);}

		if (PlayerPrefs.GetInt ("l17") == 1) 
			{
				lock18.SetActive (false);
			} else
			{lock18.SetActive (true);}

		if (PlayerPrefs.GetInt ("l18") == 1) 
			{
				lock19.SetActive (false);
			} else
			{lock19.SetActive (true);}

		if (PlayerPrefs.GetInt ("l19") == 1) 
			{
				lock20.SetActive (false);
			} else
			{lock20.SetActive (true);}

		if (PlayerPrefs.GetInt ("l20") == 1) 
			{
				lock21.SetActive (false);
			} else
			{lock21.SetActive (true);}

		if (PlayerPrefs.GetInt ("l21") == 1) 
			{
				lock22.SetActive (false);
			} else
			{lock22.SetActive (true);}

		if (PlayerPrefs.GetInt ("l22") == 1) 
			{
				lock23.SetActive (false);
			} else
			{lock23.SetActive (true);}

		if (PlayerPrefs.GetInt ("l23") == 1) 
			{
				lock24.SetActive (false);
			} else
			{lock24.SetActive (true);}

		if (PlayerPrefs.GetInt ("l24") == 1) 
			{
				lock25.SetActive (false);
			} else
			{lock25.SetActive (true);}

		if (PlayerPrefs.GetInt ("l25") == 1) 
			{
				lock26.SetActive (false);
			} else
			{lock26.SetActive (true);}

		if (PlayerPrefs.GetInt ("l26") == 1) 
			{
				lock27.SetActive (false);
			} else
			{lock27.SetActive (true);}

		if (PlayerPrefs.GetInt ("l27") == 1) 
			{
				lock28.SetActive (false);
			} else
			{lock28.SetActive (true);}

		if (PlayerPrefs.GetInt ("l28") == 1) 
			{
				lock29.SetActive (false);
			} else
			{lock29.SetActive (true);}

		if (PlayerPrefs.GetInt ("l29") == 1) 
			{
				lock30.SetActive (false);
			} else
			{lock30.SetActive (true);} 

		
			// The flags are cleared after the lock checks so that a flag left true from the
			// previous trip into gameplay cannot activate a second level object alongside the new
			// choice.
			lvl1 = false;
			lvl2 = false;
			lvl3 = false;
			lvl4 = false;
			lvl5 = false;
			lvl6 = false;
			lvl7 = false;
			lvl8 = false;
			lvl9 = false;
			lvl10 = false;
			lvl11 = false;
			lvl12 = false;
			lvl13 = false;
			lvl14 = false;
			lvl15 = false;
			lvl16 = false;
			lvl17 = false;
			lvl18 = false;
			lvl19 = false;
			lvl20 = false;
			lvl21 = false;
			lvl22 = false;
			lvl23 = false;
			lvl24 = false;
			lvl25 = false;
			lvl26 = false;
			lvl27 = false;
			lvl28 = false;
			lvl29 = false;
			lvl30 = false;
		}
		
		void Update ()
		{

		if (once)
			
			{
				once = false;
			}


		}

	/// <summary>
	/// The ad panel is shown first so it covers the screen while delaynewlevel requests the
	/// interstitial.
	/// </summary>
	public void load()
	{
		advertisementpannel.SetActive (true);
		StartCoroutine (delaynewlevel ());

	}
	#region levels
			/// <summary>
			/// All thirty level methods follow this pattern. Invoke hands load to Unity's
			/// scheduler. However soon it runs, lvl1 is set before the scene changes, because
			/// delaynewlevel yields for 0.1 s before reaching LoadLevel.
			/// </summary>
			public void level1 ()
				{
					once = true;
					Invoke ("load",0f);
					lvl1 = true;
				}

		
			public void level2 ()
				{
					once = true;
				
					Invoke ("load", 0f);
					lvl2 = true;
				}
		
			public void level3 ()
				{
					once = true;
				
					Invoke ("load", 0f);
					lvl3 = true;
				}

			public void level4 ()
				{
					once = true;
					
					Invoke ("load", 0f);
					lvl4 = true;
				}	

		
			public void level5 ()
				{
					once = true;
				
					Invoke ("load", 0f);
					lvl5 = true;
				}
	/// <summary>
	/// The interstitial is requested first, then the coroutine waits 0.1 s of scaled time
	/// (timeScale is 1 since Start). After that it hides the ad panel, shows the bottom banner and
	/// reveals the loading object just before the gameplay scene is loaded by name.
	/// </summary>
	IEnumerator delaynewlevel()
	{

		AdsManager.Instance.ShowAdmobInterstitial();

		yield return new WaitForSeconds (0.1f);

		advertisementpannel.SetActive (false);

		AdsManager.Instance.ShowBanner_BottomLeft();

		loading.SetActive(true);
		Application.LoadLevel ("gameplay");

	}
				public void level6 ()
				{
					once = true;
			
					Invoke ("load", 0f);
					lvl6 = true;
				}

				public void level7 ()
				{
					once = true;
			
					Invoke ("load", 0f);
					lvl7 = true;
				}

				public void level8 ()
				{
					once = true;
				
					Invoke ("load", 0f);
					lvl8 = true;
				}

				public void level9 ()
				{
					once = true;
			
					Invoke ("load", 0f);
					lvl9 = true;
				}

				public void level10 ()
				{
					once = true;
			
					Invoke ("load", 0f);
					lvl10 = true;
				}

				public void level11 ()
				{
					once = true;
				
					Invoke ("load", 0f);
					lvl11 = true;
				}

				public void level12 ()
				{
					once = true;
			
					Invoke ("load", 0f);
					lvl12 = true;
				}

				public void level13 ()
				{
					once = true;
			
					Invoke ("load", 0f);
					lvl13 = true;
				}

				public void level14 ()
				{
					once = true;
				
					Invoke ("load", 0f);
					lvl14 = true;
				}

				public void level15 ()
				{
					once = true;
			
					Invoke ("load", 0f);
					lvl15 = true;
				}
			
				public void level16 ()
				{
					once = true;
		
					Invoke ("load", 0f);
					lvl16 = true;
				}
	
				public void level17 ()
				{
					once = true;
			
					Invoke ("load", 0f);
					lvl17 = true;
				}

				public void level18 ()
				{
					once = true;
			
					Invoke ("load", 0f);
					lvl18 = true;
				}

				public void level19 ()
				{
					once = true;
			
					Invoke ("load", 0f);
					lvl19 = true;
				}

				public void level20 ()
				{
					once = true;
			
					Invoke ("load", 0f);
					lvl20 = true;
				}

				public void level21 ()
				{
					once = true;
			
					Invoke ("load", 0f);
					lvl21 = true;
				}

				public void level22 ()
				{
					once = true;
				
					Invoke ("load", 0f);
					lvl22 = true;
				}

				public void level23 ()
				{
					once = true;
					
					Invoke ("load", 0f);
					lvl23 = true;
				}

				public void level24 ()
				{
					once = true;
			
					Invoke ("load", 0f);
					lvl24 = true;
				}

				public void level25 ()
				{
					once = true;
			
					Invoke ("load", 0f);
					lvl25 = true;
				}

				public void level26 ()
				{
					once = true;
			
					Invoke ("load", 0f);
					lvl26 = true;
				}

				public void level27 ()
				{
					once = true;
			
					Invoke ("load", 0f);
					lvl27 = true;
				}

				public void level28 ()
				{
					once = true;
				
					Invoke ("load", 0f);
					lvl28 = true;
				}

				public void level29()
				{
					once = true;
			
					Invoke ("load", 0f);
					lvl29 = true;
				}
	public void level30 ()
		{
			once = true;
	
			Invoke ("load", 0f);
			lvl30 = true;
		}
			/// <summary>
			/// This leaves for the car selection scene without touching the lvl flags. The next
			/// visit to this screen clears them in Start.
			/// </summary>
			public void back ()
			{
				Application.LoadLevel ("carselection");
			}
#endregion
}
