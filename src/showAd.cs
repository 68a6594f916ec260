/*
 * Draws one "Show Ads" button that shows a "click" label during the GUI pass where it is clicked.
 */
using UnityEngine;

public class showAd : MonoBehaviour {
	
	// MAIN
	public void Start()
	{
		
		
	}
	
	public void Update()
	{  	

		
	}
	
	public void OnGUI()
	{
		if (GUI.Button(new Rect(50, 50, 200, 200), "Show Ads")){
			
			GUI.Label(new Rect(0, 0, 100, 100), "click");
		}

	}

	
}
