/*
 * Runs one play session. On load it hides every level object and environment, then turns on one
 * car, one level object and the environment that goes with it, based on static flags set by the
 * level-selection screen and the Car class. During play, Update watches the static fail and
 * complete flags and starts a one-shot coroutine for each. That coroutine shows an ad, then slows
 * time and opens the fail or complete panel. Update also records the finished level under key lN
 * in PlayerPrefs, which the level-selection screen reads to unlock the next level. Public button
 * methods restart, resume, pause, go home or return to level selection.
 */
using UnityEngine;
using DarkTonic.MasterAudio;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;


public class gameplay : MonoBehaviour
{

	public GameObject level1;
	public GameObject level2;
	public GameObject level3;
	public GameObject level4;
	public GameObject level5;
	public GameObject level6;
	public GameObject level7;
	public GameObject level8;
	public GameObject level9;
	public GameObject level10;
	public GameObject level11;
	public GameObject level12;
	public GameObject level13;
	public GameObject level14;
	public GameObject level15;
	public GameObject level16;
	public GameObject level17;
	public GameObject level18;
	public GameObject level19;
	public GameObject level20;
	public GameObject level21;
	public GameObject level22;
	public GameObject level23;
	public GameObject level24;
	public GameObject level25;
	public GameObject level26;
	public GameObject level27;
	public GameObject level28;
	public GameObject level29;
	public GameObject level30;
	/// <summary>
	/// These are static so other scripts can raise them. Static fields outlive scene loads, which
	/// is why Awake clears both.
	/// </summary>
	public static bool fail;
	public static bool complete;
	public GameObject pausepanel;
    /// <summary>
    /// This extra environment object is shown together with scene2 only for levels 11–17 and is off
    /// for every other level.
    /// </summary>
    public GameObject scene1meterial;
    public GameObject scene1;
	public GameObject scene2;
	public GameObject scene3;
	public GameObject scene4;

	public GameObject failpannel;
	public GameObject completepannel;
	public GameObject pcar1;
	public GameObject pcar2;
	public GameObject pcar3;
	/// <summary>
	/// These per-instance guards make Update start each result coroutine only once. A scene reload
	/// creates a new instance with both guards back at true.
	/// </summary>
	bool failcheckedonce=true;
	bool compcheckedonce= true;


	/// <summary>
	/// This is assigned in Start, so Instance returns null to any caller that runs before this
	/// object's Start.
	/// </summary>
	private static gameplay instance;
	public GameObject advertisementpannel;


	public static gameplay Instance 
	{
		get 
		{ 
			return instance; 
		}
	}

/// <summary>
/// Awake runs before Start, so every level object is off and scene1 is the default environment
/// before Start switches on the chosen ones. Clearing the static fail and complete flags here stops
/// a result left from the previous session from opening a panel at once.
/// </summary>
void Awake () 
		{
	
			AdsManager.Instance.HideAdmobBanner_BottomLeft();

			level1.SetActive(false);
			level2.SetActive(false);
			level3.SetActive (false);
			level4.SetActive (false);
			level5.SetActive (false);
			level6.SetActive (false);
			level7.SetActive (false);
			level8.SetActive (false);
			level9.SetActive (false);
			level10.SetActive (false);
			level11.SetActive (false);
			level12.SetActive (false);
			level13.SetActive (false);
			level14.SetActive (false);
			level15.SetActive (false);
			level16.SetActive (false);
			level17.SetActive (false);
			level18.SetActive (false);
			level19.SetActive (false);
			level20.SetActive (false);
			level21.SetActive (false);
			level22.SetActive (false);
			level23.SetActive (false);
		level24.SetActive (false);
		level25.SetActive (false);
		level26.SetActive (false);
		level27.SetActive (false);
		level28.SetActive (false);
		level29.SetActive (false);
		level30.SetActive (false);

		scene1.SetActive (true);
		scene2.SetActive (false);
        scene1meterial.SetActive(false);
        scene3.SetActive (false);
		scene4.SetActive (false);
		fail = false;
		complete = false;
		}



void Start()
	{
		instance= this;
	

			// The result and pause coroutines leave timeScale at 0.01, and Time.timeScale is
			// global, so it would still be 0.01 after restart reloads this scene without this
			// line.
			Time.timeScale= 1;
			// These are independent ifs, so if more than one Car flag is set, the last true one
			// decides which car stays visible. If none is set, all three cars keep their state
			// from the scene.
			if (Car.c1)
				{
					pcar1.SetActive(true);
					pcar2.SetActive(false);
					pcar3.SetActive(false);
					print("car 1 scene");
				}
		
				if (Car.c2)
				{
					pcar2.SetActive(true);
					pcar1.SetActive(false);
					pcar3.SetActive(false);

					print("car 2 scene");
				}
		
				if (Car.c3)
				{
					pcar3.SetActive(true);
					pcar1.SetActive(false);
					pcar2.SetActive(false);
				print("car 3 scene");
				}

// levels sections


				if(levelselection.lvl1)
				{
					// levelselection.Start clears all thirty lvl flags and each level button then
					// sets its own, so normally one block below fires.
					level1.SetActive(true);
				}
		
		
				if (levelselection.lvl2)
				{
					level2.SetActive (true);
				}
				if (levelselection.lvl3)
				{
					level3.SetActive (true);
				}
				if (levelselection.lvl4)
				{
					level4.SetActive (true);
				}
				if (levelselection.lvl5)
				{
					level5.SetActive (true);
				}
				if (levelselection.lvl6)
				{
					level6.SetActive (true);
				}		         
				if (levelselection.lvl7)
				{
					level7.SetActive (true);
				}
				if (levelselection.lvl8)
				{
					level8.SetActive (true);
				}
				if (levelselection.lvl9)
				{
					level9.SetActive (true);
				}
				if (levelselection.lvl10)
				{
					level10.SetActive (true);
				}
				if (levelselection.lvl11)
				{
					// From level 11 on, each block also swaps the environment. Levels 11–17 use
					// scene2 plus scene1meterial, 18–22 use scene2 alone, 23–26 use scene3 and
					// 27–30 use scene4. Levels 1–10 keep scene1 from Awake.
					level11.SetActive (true);
                	scene1meterial.SetActive(true);
                	scene1.SetActive(false);
                	scene2.SetActive(true);
				}
				if (levelselection.lvl12)
				{
					level12.SetActive (true);
                	scene1meterial.SetActive(true);
                	scene1.SetActive(false);
                	scene2.SetActive(true);
				}
				if (levelselection.lvl13)
				{
					level13.SetActive (true);
					scene1meterial.SetActive(true);
                	scene1.SetActive(false);
                	scene2.SetActive(true);
				}
				if (levelselection.lvl14)
				{
					level14.SetActive (true);
					scene1meterial.SetActive(true);
                	scene1.SetActive(false);
                	scene2.SetActive(true);
				}
				if (levelselection.lvl15)
				{
					level15.SetActive (true);
					scene1meterial.SetActive(true);
                	scene1.SetActive(false);
                	scene2.SetActive(true);
				}
				if (levelselection.lvl16)
				{
					level16.SetActive (true);
					scene1meterial.SetActive(true);
                	scene1.SetActive(false);
                	scene2.SetActive(true);
				}
				if (levelselection.lvl17)
				{
					level17.SetActive (true);
					scene1meterial.SetActive(true);
                	scene1.SetActive(false);
                	scene2.SetActive(true);
				}
				if (levelselection.lvl18)
				{      
					level18.SetActive (true);
                	scene1meterial.SetActive(false);
                	scene1.SetActive(false);
                	scene2.SetActive(true);
				}
				if (levelselection.lvl19)
				{
					level19.SetActive (true);
                	scene1meterial.SetActive(false);
                	scene1.SetActive(false);
                	scene2.SetActive(true);
				}
				if (levelselection.lvl20)
				{
					level20.SetActive (true);
                	scene1meterial.SetActive(false);
                	scene1.SetActive(false);
                	scene2.SetActive(true);
				}
				if (levelselection.lvl21)
				{
					level21.SetActive (true);
                	scene1meterial.SetActive(false);
                	scene1.SetActive(false);
                	scene2.SetActive(true);
				}
				if (levelselection.lvl22)
				{
					level22.SetActive (true);
                	scene1meterial.SetActive(false);
                	scene1.SetActive(false);
                	scene2.SetActive(true);
				}
				if (levelselection.lvl23)
				{
					level23.SetActive (true);
                	scene1meterial.SetActive(false);
                	scene1.SetActive(false);
                	scene2.SetActive(false);
				scene3.SetActive(true);
				}
				if (levelselection.lvl24)
				{
					level24.SetActive (true);
                	scene1meterial.SetActive(false);
                	scene1.SetActive(false);
                	scene2.SetActive(false);
				scene3.SetActive(true);
				}
				if (levelselection.lvl25)
				{
					level25.SetActive (true);
                	scene1meterial.SetActive(false);
                	scene1.SetActive(false);
                	scene2.SetActive(false);
				scene3.SetActive(true);
				}
				if (levelselection.lvl26)
				{
					level26.SetActive (true);
                	scene1meterial.SetActive(false);
                	scene1.SetActive(false);
                	scene2.SetActive(false);
				scene3.SetActive(true);
				}
				if (levelselection.lvl27)
				{
					level27.SetActive (true);
                	scene1meterial.SetActive(false);
                	scene1.SetActive(false);
                	scene2.SetActive(false);
					scene3.SetActive(false);
				scene4.SetActive(true);
				}
				if (levelselection.lvl28)
				{
					level28.SetActive (true);
                	scene1meterial.SetActive(false);
                	scene1.SetActive(false);
                	scene2.SetActive(false);
					scene3.SetActive(false);
				scene4.SetActive(true);
				}
				if (levelselection.lvl29)
				{
					level29.SetActive (true);
                	scene1meterial.SetActive(false);
                	scene1.SetActive(false);
                	scene2.SetActive(false);
					scene3.SetActive(false);
				scene4.SetActive(true);
				}
				if (levelselection.lvl30)
				{
					level30.SetActive (true);
                	scene1meterial.SetActive(false);
                	scene1.SetActive(false);
                	scene2.SetActive(false);
					scene3.SetActive(false);
				scene4.SetActive(true);
				}


	}



		void Update ()
		{
			// compcheckedonce drops to false on the first frame complete is seen, so delayC runs
			// once even though complete stays true for the rest of the session.
			if (complete && compcheckedonce)
			{
				compcheckedonce= false;

				advertisementpannel.SetActive (true);
				StartCoroutine (delayC ());
			
			}

			// This is the same one-shot guard for fail, leading to delayF and the fail panel.
			if (fail && failcheckedonce)
			{
				failcheckedonce= false;

				advertisementpannel.SetActive (true);
				StartCoroutine (delayF ());
			
		}









			// This runs every frame while complete is true and writes 1 under the key of whichever
			// level object is active. For example, finishing level 4 stores l4 = 1, and
			// levelselection.Start then hides lock5.
			if (level1.activeInHierarchy && complete)
			{
				PlayerPrefs.SetInt ("l1", 1);
			}

			if (level2.activeInHierarchy && complete)
			{
				PlayerPrefs.SetInt ("l2", 1);
			}	

			if (level3.activeInHierarchy && complete)
			{
				PlayerPrefs.SetInt ("l3", 1);
			}

			if (level4.activeInHierarchy && complete)
			{
				PlayerPrefs.SetInt ("l4", 1);
			}

			if (level5.activeInHierarchy && complete)
			{
				PlayerPrefs.SetInt ("l5", 1);
			}	

			if (level6.activeInHierarchy && complete)
			{
				PlayerPrefs.SetInt ("l6", 1);
			}

			if (level7.activeInHierarchy && complete)
			{
				PlayerPrefs.SetInt ("l7", 1);
			}

			if (level8.activeInHierarchy && complete)
			{
				PlayerPrefs.SetInt ("l8", 1);
			}

			if (level9.activeInHierarchy && complete)
			{
				PlayerPrefs.SetInt ("l9", 1);
			}	

			if (level10.activeInHierarchy && complete)
			{
				PlayerPrefs.SetInt ("l10", 1);
			}

			if (level11.activeInHierarchy && complete)
			{
				PlayerPrefs.SetInt ("l11", 1);
			}

			if (level12.activeInHierarchy && complete)
			{
				PlayerPrefs.SetInt ("l12", 1);
			}

			if (level13.activeInHierarchy && complete)
			{
				PlayerPrefs.SetInt ("l13", 1);
			}									

			if (level14.activeInHierarchy && complete)
			{
				PlayerPrefs.SetInt ("l14", 1);
			}

			if (level15.activeInHierarchy && complete)
			{
				PlayerPrefs.SetInt ("l15", 1);
			}	

			if (level16.activeInHierarchy && complete)
			{
				PlayerPrefs.SetInt ("l16", 1);
			}

			if (level17.activeInHierarchy && complete)
			{
				PlayerPrefs.SetInt ("l17", 1);
			}

			if (level18.activeInHierarchy && complete)
			{
				PlayerPrefs.SetInt ("l18", 1);
			}

			if (level19.activeInHierarchy && complete)
			{
				PlayerPrefs.SetInt ("l19", 1);
			}									

			if (level20.activeInHierarchy && complete)
			{
				PlayerPrefs.SetInt ("l20", 1);
			}

			if (level21.activeInHierarchy && complete)
			{
				PlayerPrefs.SetInt ("l21", 1);
			}	

			if (level22.activeInHierarchy && complete)
			{
				PlayerPrefs.SetInt ("l22", 1);
			}

			if (level23.activeInHierarchy && complete)
			{
				PlayerPrefs.SetInt ("l23", 1);
			}

			if (level24.activeInHierarchy && complete)
			{
				PlayerPrefs.SetInt ("l24", 1);
			}

			if (level25.activeInHierarchy && complete)
		    {
				PlayerPrefs.SetInt ("l25", 1);
			}	

			if (level26.activeInHierarchy && complete)
			{
				PlayerPrefs.SetInt ("l26", 1);
			}

			if (level27.activeInHierarchy && complete)
			{
				PlayerPrefs.SetInt ("l27", 1);
			}

			if (level28.activeInHierarchy && complete)
			{
				PlayerPrefs.SetInt ("l28", 1);
			}

			if (level29.activeInHierarchy && complete)
			{
				PlayerPrefs.SetInt ("l29", 1);
			}									

			if (level30.activeInHierarchy && complete)
			{
				PlayerPrefs.SetInt ("l30", 1);
			}
		}

		/// <summary>
		/// Touching a collider tagged boundry only raises fail. Update notices it on its next frame
		/// and starts delayF.
		/// </summary>
		void OnTriggerEnter(Collider col)
		{
			if(col.gameObject.tag=="boundry")
			{
				fail = true;
			}

		}

	/// <summary>
	/// This reloads the current scene, so Awake and Start run again on a fresh instance and reset
	/// the flags, the one-shot guards and timeScale.
	/// </summary>
	public void restart()
		{
		
		AdsManager.Instance.HideAdmobBanner_BottomLeft();
		    Application.LoadLevel(Application.loadedLevel);

			
		}

		/// <summary>
		/// This undoes delayP: it restores normal time, hides the pause panel and hides the banner
		/// that delayP showed.
		/// </summary>
		public void resume()
		{
			Time.timeScale = 1f;
		AdsManager.Instance.HideAdmobBanner_BottomLeft();

			pausepanel.SetActive (false);
		}

		/// <summary>
		/// This loads the scene named loading without resetting timeScale. That scene's Start sets
		/// timeScale back to 1.
		/// </summary>
		public void home() 
		{
		
		AdsManager.Instance.HideAdmobBanner_BottomLeft();
		Application.LoadLevel("loading");

		}

		/// <summary>
		/// The ad panel covers the screen while delayP waits. Play keeps running at full speed
		/// until delayP lowers timeScale a little over a second later.
		/// </summary>
		public void pause()
		{
		advertisementpannel.SetActive (true);
		StartCoroutine (delayP());
		}

		/// <summary>
		/// This returns to level selection, whose Start resets timeScale, reads the unlock keys and
		/// clears the lvl flags.
		/// </summary>
		public void next()
		{
		AdsManager.Instance.HideAdmobBanner_BottomLeft();
		Application.LoadLevel("levelselection");
		}


	/// <summary>
	/// WaitForSeconds counts scaled time, which is 1 at this point, so the ad request comes after
	/// one second. A timeScale of 0.01 slows play to a hundredth of normal speed rather than
	/// freezing it, so physics and animation still creep forward behind the panel.
	/// </summary>
	IEnumerator delayP()
	{
		yield return new WaitForSeconds (1f);

		AdsManager.Instance.Show_Admob_Unity ();
		yield return new WaitForSeconds (0.1f);
		advertisementpannel.SetActive (false);

		AdsManager.Instance.ShowBanner_BottomLeft();
			Time.timeScale = 0.01f;
			pausepanel.SetActive (true);
	}

	/// <summary>
	/// This is the same sequence as delayP but ends on the complete panel. Only Update starts it,
	/// once per session.
	/// </summary>
	IEnumerator delayC()
	{
		yield return new WaitForSeconds (1f);
		AdsManager.Instance.Show_Admob_Unity ();
		yield return new WaitForSeconds (0.1f);
		advertisementpannel.SetActive (false);

		AdsManager.Instance.ShowBanner_BottomLeft();
			Time.timeScale = 0.01f;
			completepannel.SetActive (true);
	}

	/// <summary>
	/// This is the same sequence again, ending on the fail panel.
	/// </summary>
	IEnumerator delayF()
	{
		yield return new WaitForSeconds (1f);

		AdsManager.Instance.Show_Admob_Unity ();
		yield return new WaitForSeconds (0.1f);
		advertisementpannel.SetActive (false);

		AdsManager.Instance.ShowBanner_BottomLeft();
			Time.timeScale = 0.01f;
			failpannel.SetActive (true);
	}





}
