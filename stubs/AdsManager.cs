// stubs/AdsManager.cs: a plain stand-in for the game's ads service, which is not rebuilt here.
// It shows no ad: each call prints "ads: " and its own name on a line.
using System;
using System.Runtime.CompilerServices;

public class AdsManager
{
	public static readonly AdsManager Instance = new AdsManager ();

	public void ShowBanner_TopLeft () { Say (); }
	public void ShowBanner_BottomLeft () { Say (); }
	public void HideAdmobBanner_BottomLeft () { Say (); }
	public void Show_Admob_Unity () { Say (); }
	public void ShowAdmobInterstitial () { Say (); }

	static void Say ([CallerMemberName] string name = "")
	{
		Console.WriteLine ("ads: " + name);
	}
}
