using UnityEngine;
using System.Collections;
using DarkTonic.MasterAudio;
using UnityEngine.UI;
using System.Collections.Generic;

public class loadcolider : MonoBehaviour {

	public GameObject text;
	void Start () {
		Time.timeScale = 1;
		
		StartCoroutine("pcam1");
		
	}
	
	// Update is called once per frame
	void Update () {

		
	}

	IEnumerator pcam1()
	{
		yield return new WaitForSeconds (5.4f);
		text.SetActive (true);
	}
}
