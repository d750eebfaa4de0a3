/*
 * Shows an error box, in the system language, for the number held in the static code, which other
 * scripts set. 0 means no error and 1 to 5 pick one of five messages. While a message shows, OnGUI
 * counts mistakeTimer down during repaints. When the timer reaches zero it clears code and rearms
 * the timer, so each message stays for about as many seconds as the timer held.
 */
using UnityEngine;

public class Mistake : MonoBehaviour {
	/// <summary>
	/// Written by Parameters when its start button is pressed. Any nonzero value outside 1 to 5
	/// matches no case and draws nothing.
	/// </summary>
	public static int code;
	public float mistakeTimer;
	
	private string mistake1;
	private string mistake2;
	private string mistake3;
	private string mistake4;
	private string mistake5;
	
	public GUIStyle mistakeStile;
	
	float xs;
	float ys;

	// Use this for initialization
	void Start () {
		xs = Screen.width;
		ys = Screen.height;
		// The first message lasts 4 seconds. Each reset afterwards sets 3, so later messages last
		// 3 seconds.
		mistakeTimer = 4;
		mistakeStile.fontSize = Mathf.CeilToInt(Screen.height / 20);
		if(Application.systemLanguage == SystemLanguage.Russian)
		{
			mistake1 = "вводите только цифры";
			mistake2 = "заполните все поля";
			mistake3 = "все значения не должны равнятся нулю";
			mistake4 = "вдох и выдох не должны равнятся нулю";
			mistake5 = "время выполнения не должно равнятся нулю";
		}
		else if(Application.systemLanguage == SystemLanguage.Ukrainian)
		{
			mistake1 = "вводити тільки цифри";
			mistake2 = "заповніть всі поля";
			mistake3 = "всі значення не повинні дорівнювати нулю";
			mistake4 = "вдих і видих не повинні дорівнювати нулю";
			mistake5 = "час виконання не повинен дорівнювати нулю";
		}
		else
		{
			mistake1 = "enter only numbers";
			mistake2 = "fill in all fields";
			mistake3 = "all values must not be equal to zero";
			mistake4 = "breath and exhale should not be equal to zero";
			mistake5 = "run time should not be equal to zero";
		}
	
	}
	
	void OnGUI(){
		// A lower GUI.depth is drawn on top, so with Parameters at depth 1 this box appears over
		// the parameter fields.
		GUI.depth = 0;
		if(code != 0)
		{
			switch(code)
			{
				case (1): if(mistakeTimer > 0)
						{
							GUI.Box(new Rect(xs*0.1f, ys*0.35f, xs*0.8f, ys*0.3f), mistake1 , mistakeStile);
							// OnGUI runs several times per frame (layout plus events), so the
							// timer falls only in the one repaint of each frame.
							if(Event.current.type == EventType.Repaint){ mistakeTimer -= Time.deltaTime; }
						}
						else{
							// Clearing code ends the message. The timer is rearmed here, not when
							// code is set, so the next error starts from the rearmed value.
							code = 0;
							mistakeTimer = 3;
						}
						break;
				
				case (2): if(mistakeTimer > 0)
						{
							GUI.Box(new Rect(xs*0.1f, ys*0.35f, xs*0.8f, ys*0.3f), mistake2 , mistakeStile);
							if(Event.current.type == EventType.Repaint){ mistakeTimer -= Time.deltaTime; }
						}
						else{
							code = 0;
							mistakeTimer = 3;
						}
						break;
				
				case (3): if(mistakeTimer > 0)
						{
							GUI.Box(new Rect(xs*0.1f, ys*0.35f, xs*0.8f, ys*0.3f), mistake3 , mistakeStile);
							if(Event.current.type == EventType.Repaint){ mistakeTimer -= Time.deltaTime; }
						}
						else{
							code = 0;
							mistakeTimer = 3;
						}
						break;
						
				case (4): if(mistakeTimer > 0)
						{
							GUI.Box(new Rect(xs*0.1f, ys*0.35f, xs*0.8f, ys*0.3f), mistake4 , mistakeStile);
							if(Event.current.type == EventType.Repaint){ mistakeTimer -= Time.deltaTime; }
						}
						else{
							code = 0;
							mistakeTimer = 3;
						}
						break;
				
				case (5): if(mistakeTimer > 0)
						{
							GUI.Box(new Rect(xs*0.1f, ys*0.35f, xs*0.8f, ys*0.3f), mistake5 , mistakeStile);
							if(Event.current.type == EventType.Repaint){ mistakeTimer -= Time.deltaTime; }
						}
						else{
							code = 0;
							mistakeTimer = 3;
						}
						break;
			}
		}
	}
		
}
