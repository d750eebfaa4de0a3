/*
 * Edits five timings (inhale, hold, exhale, hold and total run time) plus a sound on/off toggle,
 * and starts the exercise scene once they pass validation. Start restores each field's last saved
 * text from PlayerPrefs. OnGUI shows text areas on desktop, and on Android shows buttons that open
 * the number pad. On start it parses the fields into the static values and reports a problem
 * through Mistake.code. If there is no problem, it saves everything to PlayerPrefs and loads
 * level1.
 */
using UnityEngine;

public class Parameters : MonoBehaviour {
	
	public GUIStyle TitleStyle;
	public GUIStyle parametersStyle;
	public GUIStyle EditFieldStyle;
	public GUIStyle startButton;
	public GUIStyle clearButton;
	
	public Texture2D start;
	public Texture2D clear;
	
	float xs;
	float ys;
	
	/// <summary>
	/// Parsed values, static so later scenes can read them. The same numbers are also saved to
	/// PlayerPrefs as sense1 to sense5.
	/// </summary>
	static public int value1;
	static public int value2;
	static public int value3;
	static public int value4;
	static public int value5;
	
	/// <summary>
	/// These defaults are replaced in Start by the saved text, which PlayerPrefs.GetString returns
	/// as empty when nothing is saved.
	/// </summary>
	string str1 = "0";
	string str2 = "0";
	string str3 = "0";
	string str4 = "0";
	string str5 = "0";

	/// <summary>
	/// Set false on the first successful start, so later presses in this scene neither save nor
	/// load the level again.
	/// </summary>
	bool firstRun;
	
	string breath;
	string hold;
	string exhale;
	string parameters;
	string runtime;
	string sound;
	string sec;
	string min;
	string soundON;
	
	TouchScreenKeyboard keyboard;
	/// <summary>
	/// Which field the open keyboard is editing, 1 to 5. It stays 0 until a field button has been
	/// pressed.
	/// </summary>
	int editButtonNumber = 0;

	// Use this for initialization
	void Start () {
		soundON = "on";
		
		str1 = PlayerPrefs.GetString("str1");
		str2 = PlayerPrefs.GetString("str2");
		str3 = PlayerPrefs.GetString("str3");
		str4 = PlayerPrefs.GetString("str4");
		str5 = PlayerPrefs.GetString("str5");
		
		soundON = PlayerPrefs.GetString("soundON");
		// An empty string means no saved setting, which is treated as sound on.
		if(soundON.Length == 0){ soundON = "on"; }
		
		xs = Screen.width;
		ys = Screen.height;
		
		TitleStyle.fontSize = Mathf.CeilToInt(Screen.height / 20);
		parametersStyle.fontSize = Mathf.CeilToInt(Screen.height / 25);
		EditFieldStyle.fontSize = Mathf.CeilToInt(Screen.height / 25);
		
		firstRun = true;
		
		if(Application.systemLanguage == SystemLanguage.Russian)
		{
			parameters = "Параметры";
			breath = "вдох";
			hold = "пауза";
			exhale = "выдох";
			runtime = "общее время";
			sound = "звук";
			sec = "сек.";
			min = "мин.";
		}
		else if(Application.systemLanguage == SystemLanguage.Ukrainian)
		{
			parameters = "Параметри";
			breath = "вдих";
			hold = "пауза";
			exhale = "видих";
			runtime = "загальний час";
			sound = "звук";
			sec = "сек.";
			min = "хв.";
		}
		else
		{
			parameters = "Parameters";
			breath = "inhale";
			hold = "hold";
			exhale = "exhale";
			runtime = "runtime";
			sound = "sound";
			sec = "sec.";
			min = "min.";
		}
		
		// A field with no saved text shows the unit word instead of a number. If left that way,
		// int.Parse fails on it and start reports message 1.
		if(str1 == string.Empty){ str1 = sec; }
		if(str2 == string.Empty){ str2 = sec; }
		if(str3 == string.Empty){ str3 = sec; }
		if(str4 == string.Empty){ str4 = sec; }
		if(str5 == string.Empty){ str5 = min; }
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Application.platform == RuntimePlatform.Android)
		{
			if (Input.GetKeyDown(KeyCode.Escape))
			{
				Application.LoadLevel("main");
			}
		}
		
		if(Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor)
		{
			if (Input.GetKeyDown(KeyCode.Escape))
			{
				Application.LoadLevel("main");
			}
		}
	}
	
	void OnGUI () {
		
		GUI.depth = 1;
		
		GUI.Label(new Rect(xs*0.2f, ys*0.08f, xs*0.6f, ys*0.1f), parameters, TitleStyle);
		
		GUI.Label(new Rect(xs*0.1f, ys*0.19f, xs*0.3f, ys*0.08f), breath, parametersStyle);
		GUI.Label(new Rect(xs*0.1f, ys*0.27f, xs*0.3f, ys*0.08f), hold, parametersStyle);
		GUI.Label(new Rect(xs*0.1f, ys*0.35f, xs*0.3f, ys*0.08f), exhale, parametersStyle);
		GUI.Label(new Rect(xs*0.1f, ys*0.43f, xs*0.3f, ys*0.08f), hold, parametersStyle);
		GUI.Label(new Rect(xs*0.1f, ys*0.51f, xs*0.3f, ys*0.08f), runtime, parametersStyle);
		GUI.Label(new Rect(xs*0.1f, ys*0.59f, xs*0.3f, ys*0.08f), sound, parametersStyle);
		
		// The button text is also the stored setting. Only the exact string on counts as on;
		// anything else flips to on.
		if(GUI.Button(new Rect(xs*0.6f, ys*0.59f, xs*0.3f, ys*0.08f), soundON, EditFieldStyle))
		{
			if(soundON == "on")
			{
				soundON = "off";
			}else
			{
				soundON = "on";
			}
		}
		
		// On Android each field is a button that opens the number pad, preset with the field's
		// text. The typed text is copied back at the end of OnGUI.
		if(Application.platform == RuntimePlatform.Android){
			if(GUI.Button(new Rect(xs*0.6f, ys*0.19f, xs*0.3f, ys*0.08f), str1, EditFieldStyle))
			{
				editButtonNumber = 1;
				keyboard = TouchScreenKeyboard.Open(str1, TouchScreenKeyboardType.NumberPad);
			}
			if(GUI.Button(new Rect(xs*0.6f, ys*0.27f, xs*0.3f, ys*0.08f), str2, EditFieldStyle))
			{
				editButtonNumber = 2;
				keyboard = TouchScreenKeyboard.Open(str2, TouchScreenKeyboardType.NumberPad);
			}
			if(GUI.Button(new Rect(xs*0.6f, ys*0.35f, xs*0.3f, ys*0.08f), str3, EditFieldStyle))
			{
				editButtonNumber = 3;
				keyboard = TouchScreenKeyboard.Open(str3, TouchScreenKeyboardType.NumberPad);
			}
			if(GUI.Button(new Rect(xs*0.6f, ys*0.43f, xs*0.3f, ys*0.08f), str4, EditFieldStyle))
			{
				editButtonNumber = 4;
				keyboard = TouchScreenKeyboard.Open(str4, TouchScreenKeyboardType.NumberPad);
			}
			if(GUI.Button(new Rect(xs*0.6f, ys*0.51f, xs*0.3f, ys*0.08f), str5, EditFieldStyle))
			{
				editButtonNumber = 5;
				keyboard = TouchScreenKeyboard.Open(str5, TouchScreenKeyboardType.NumberPad);
			}
		}else{
			// Elsewhere the fields are edited in place and limited to 4 characters, so desktop
			// input stays at 9999 or less and cannot overflow an int.
			str1 = GUI.TextArea(new Rect(xs*0.6f, ys*0.19f, xs*0.3f, ys*0.08f), str1, 4, EditFieldStyle); 
			str2 = GUI.TextArea(new Rect(xs*0.6f, ys*0.27f, xs*0.3f, ys*0.08f), str2, 4, EditFieldStyle); 
			str3 = GUI.TextArea(new Rect(xs*0.6f, ys*0.35f, xs*0.3f, ys*0.08f), str3, 4, EditFieldStyle); 
			str4 = GUI.TextArea(new Rect(xs*0.6f, ys*0.43f, xs*0.3f, ys*0.08f), str4, 4, EditFieldStyle); 
			str5 = GUI.TextArea(new Rect(xs*0.6f, ys*0.51f, xs*0.3f, ys*0.08f), str5, 4, EditFieldStyle); 
		}
		
		// Returns to the main scene without saving anything.
		if(GUI.Button(new Rect(xs*0.6f,ys*0.75f,xs*0.3f,ys*0.3f), clear, clearButton))
		{
			Application.LoadLevel("main");
		}
		
		if(GUI.Button(new Rect(xs*0.1f,ys*0.75f,xs*0.3f,ys*0.3f), start, startButton))
		{
			try{
				// Values parsed before a failing field are already stored in the static fields.
				value1 = int.Parse(str1);
				value2 = int.Parse(str2);
				value3 = int.Parse(str3);
				value4 = int.Parse(str4);
				value5 = int.Parse(str5);
			}
			catch(System.FormatException){
				// A format error is always recorded, over any other message being shown, so the
				// checks below never pass on the old values of the fields that did not parse.
				Mistake.code = 1;
			}
			catch(System.OverflowException){
				// The number pad has no length limit: a number too large for an int is a format error too.
				Mistake.code = 1;
			}
			
			// The checks run in order and the first match wins: empty field, all zero, zero inhale
			// or exhale, zero run time. For example, 4, 0, 8, 0, 10 passes, because the holds may
			// be zero, while 0, 4, 4, 4, 10 gives code 4.
			if(Mistake.code != 1)
			{
				if(str1.Length == 0 || str2.Length == 0|| str3.Length == 0 || str4.Length == 0 || str5.Length == 0)
				{
					Mistake.code = 2;
				}
				else if(value1 == 0 && value2 == 0 && value3 == 0 && value4 == 0 && value5 == 0)
				{
					Mistake.code = 3;
				}
				else if(value1 == 0 || value3 == 0)
				{
					Mistake.code = 4;
				}
				else if(value5 == 0){
					Mistake.code = 5;
				}
				else
				{
					// Clearing code here also hides any message still shown by Mistake.
					Mistake.code = 0;
				}
			}
			
			if(Mistake.code == 0)
			{
				if(firstRun)
				{
					firstRun = false;
					PlayerPrefs.SetInt("sense1", value1);
					PlayerPrefs.SetInt("sense2", value2);
					PlayerPrefs.SetInt("sense3", value3);
					PlayerPrefs.SetInt("sense4", value4);
					PlayerPrefs.SetInt("sense5", value5);
					
					PlayerPrefs.SetString("str1", str1);
					PlayerPrefs.SetString("str2", str2);
					PlayerPrefs.SetString("str3", str3);
					PlayerPrefs.SetString("str4", str4);
					PlayerPrefs.SetString("str5", str5);
					
					PlayerPrefs.SetString("soundON", soundON);
					
					Application.LoadLevel("level1");
				}
			}
		}
		
		// This runs after validation in the same call, so text typed on the keyboard is seen by
		// the start check only from the next GUI event on.
		if(Application.platform == RuntimePlatform.Android && keyboard != null && keyboard.done && editButtonNumber != 0)
		{	
			if(editButtonNumber == 1)
			{
				str1 = keyboard.text;
			}
			
			if(editButtonNumber == 2)
			{
				str2 = keyboard.text;
			}
			
			if(editButtonNumber == 3)
			{
				str3 = keyboard.text;
			}
			
			if(editButtonNumber == 4)
			{
				str4 = keyboard.text;
			}
			
			if(editButtonNumber == 5)
			{
				str5 = keyboard.text;
			}
		}				
	}
}
