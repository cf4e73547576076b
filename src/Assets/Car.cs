/*
 * Each car button sets its own static flag and clears the other two, so exactly one is true, then
 * requests the levelselection load, which runs at frame end.
 */
using UnityEngine;
using System.Collections;

public class Car : MonoBehaviour
{
	public static bool c1;
	public static bool c2;
	public static bool c3;

	public void car1 ()
	{
		c1 = true;
		c2 = false;
		c3 = false;
		Application.LoadLevel ("levelselection");
	}

	public void car2 ()
	{
		c1 = false;
		c2 = true;
		c3 = false;
		Application.LoadLevel ("levelselection");
	}

	public void car3 ()
	{
		c1 = false;
		c2 = false;
		c3 = true;
		Application.LoadLevel ("levelselection");
	}
}
