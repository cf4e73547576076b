/*
 * Shows the top and bottom banners, then after nine real seconds (3 + 6, unaffected by timeScale)
 * hides the bottom banner and loads the mainmenu scene.
 */
using UnityEngine;
using System.Collections;
using DarkTonic.MasterAudio;

public class loading : MonoBehaviour {

	bool once;

	void Start () {
		once = false;
		Time.timeScale = 1;
		StartCoroutine ("Loading");
	AdsManager.Instance.ShowBanner_TopLeft();
		AdsManager.Instance.ShowBanner_BottomLeft();
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	IEnumerator Loading()
	{
		yield return new WaitForSecondsRealtime (3f);
		

		
		yield return new WaitForSecondsRealtime (6f);
		AdsManager.Instance.HideAdmobBanner_BottomLeft();
		Application.LoadLevel ("mainmenu");
	}
	

}
