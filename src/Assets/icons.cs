/*
 * Four public methods each pass a fixed store page address to Application.OpenURL, so the device
 * opens that page outside the game. The class holds no state.
 */
using UnityEngine;
using UnityEngine.UI;

public class icons : MonoBehaviour {

	public void GAME1()
	{

	
				Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.game1");
			
	
	}
			public void GAME2()
		{
	
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.game2");
					
		
		}

			public void GAME3()
	{
	

			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.game3");
			
	
	}

			public void GAME4()
		{
	
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.game4&hl=en");
					
		
		}
}
