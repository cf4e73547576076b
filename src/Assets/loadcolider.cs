/*
 * Restores normal time on start and reveals the assigned text object 5.4 scaled seconds later
 * through a coroutine.
 */
using UnityEngine;
using System.Collections;
using DarkTonic.MasterAudio;
using UnityEngine.UI;
using System.Collections.Generic;

public class loadcolider : MonoBehaviour {

	public GameObject text;
	void Start () {
		Time.timeScale = 1;
		
		StartCoroutine("delaytext");
		
	}
	
	// Update is called once per frame
	void Update () {

		
	}

	IEnumerator delaytext()
	{
		yield return new WaitForSeconds (5.4f);
		text.SetActive (true);
	}
}
