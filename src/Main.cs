/*
 * Draws the title screen: a title chosen by system language and four image buttons that open the
 * parameters scene, open the info scene, open a store page or quit. Start picks the title and font
 * size and stops the screen from sleeping. Update quits on Escape or the Android back key.
 */
using UnityEngine;

public class Main : MonoBehaviour {
	
	float xs;
	float ys;
	
	public GUIStyle buttonStyle;
	public GUIStyle textStyle;
	public Texture2D start;
	public Texture2D exit;
	public Texture2D info;
	public Texture2D rate_me;
	
	private string title;
	// Use this for initialization
	void Start () {
		xs = Screen.width;
		ys = Screen.height; 
		if (Application.systemLanguage == SystemLanguage.Russian) { 
			// Integer division happens before CeilToInt, so a 1080-pixel screen gives 90. The
			// English branch divides by 10 instead, giving 108.
			textStyle.fontSize = Mathf.CeilToInt(Screen.height / 12); 
			title = "Дыхательный \nтренажер";
		}	
		else if (Application.systemLanguage == SystemLanguage.Ukrainian) { 
			textStyle.fontSize = Mathf.CeilToInt(Screen.height / 12);
			title = "Дихальний \nтренажер";			
		}	
		else {
			textStyle.fontSize = Mathf.CeilToInt(Screen.height / 10);
			title = "Breathing \nsimulator";			
		}
		
		// Screen.sleepTimeout is a global setting, so the screen also stays on in the scenes
		// loaded after this one.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	
	// Update is called once per frame
	void Update () {
		if(Application.platform == RuntimePlatform.Android)
		{
			if (Input.GetKeyDown(KeyCode.Escape))
			{
				Application.Quit();
			}
		}
		
		if(Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor)
		{
			if (Input.GetKeyDown(KeyCode.Escape))
			{
				Application.Quit();
			}
		}
	}
	
	void OnGUI () {
				
		GUI.Label(new Rect(xs*0.1f, ys*0.1f, xs*0.8f, ys*0.3f), title, textStyle);
		
		if(GUI.Button(new Rect(xs*0.1f,ys*0.75f,xs*0.3f,ys*0.3f), start, buttonStyle))
		{
			Application.LoadLevel("parameters");
		}

		if(GUI.Button(new Rect(xs*0.6f,ys*0.75f,xs*0.3f,ys*0.3f), exit, buttonStyle))
		{
			Application.Quit();
		}
		
		if(GUI.Button(new Rect(xs*0.1f,ys*0.45f,xs*0.3f,ys*0.3f), info, buttonStyle))
		{
			Application.LoadLevel("info");
		}
		
		if(GUI.Button(new Rect(xs*0.6f,ys*0.45f,xs*0.3f,ys*0.3f), rate_me, buttonStyle))
		{
			Application.OpenURL("market://details?id=com.telmetor.breathingexercises");
		}
	}
}
