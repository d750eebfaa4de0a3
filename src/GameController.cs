/*
 * Runs a breathing timer scene. Start loads four phase lengths and a session length in minutes
 * from PlayerPrefs. Update counts down the current phase, cycles through inhale, hold, exhale and
 * hold, and accumulates total time. OnGUI draws the remaining session and phase times along with
 * play, pause and stop buttons. Update and OnGUI share the phase number, phase time and running
 * flag, so the buttons in OnGUI start or halt what Update advances. Once elapsed whole seconds
 * reach the session length, the timer stops and play no longer restarts it.
 */
using UnityEngine;
using UnityEngine.iOS;

public class GameController : MonoBehaviour 
{

	//timer parameters
	public float totalTimer;
	/// <summary>
	/// Next whole second at which the tick sound plays; Update raises it by one each time the
	/// integer part of totalTimer reaches it.
	/// </summary>
	private int chronometerSoundCount;

	//sound
	public AudioClip chronometerSound;
	public AudioClip nextPhaseSound;
	public AudioClip startAndEndSound;

	//screen parameters 
	float xs;
	float ys;

	//playing flag
	public static bool timerIsRunning;

	//phases durations
	public static float sense1;
	public static float sense2;
	public static float sense3;
	public static float sense4;
	public static float sense5;

	//phases flags
	private bool phase1Started;
	private bool phase2Started;
	private bool phase3Started;
	private bool phase4Started;
	/// <summary>
	/// Current phase, 1 to 4; OnGUI picks the icon, label and countdown from it.
	/// </summary>
	private int phaseNumber;
	/// <summary>
	/// Set on every phase change so the phase sound plays at the next tick.
	/// </summary>
	private bool playNextPhaseSound;

	//styles
	public GUIStyle totalTimerStyle;
	public GUIStyle phaseStyle;
	public GUIStyle phaseTimerStyle;
	public GUIStyle playButton;
	public GUIStyle stopButton;
	public GUIStyle phaseIconStyle;

	//textures
	public Texture2D play;
	public Texture2D pause;
	public Texture2D stop;
	public Texture2D phaseTexture1;
	public Texture2D phaseTexture2;
	public Texture2D phaseTexture3;

	/// <summary>
	/// Phase labels, chosen by system language in Start.
	/// </summary>
	private string breath;
	private string hold;
	private string exhale;
	/// <summary>
	/// Set when the session length is reached; it makes the play button do nothing.
	/// </summary>
	private bool timeIsOff;

	/// <summary>
	/// Seconds spent in the current phase, reset to 0 on each switch.
	/// </summary>
	private float phaseTime;

	/// <summary>
	/// Full phase lengths kept for display, since sense1 to sense4 are consumed by the countdown.
	/// </summary>
	private float phase1Duration;
	private float phase2Duration;
	private float phase3Duration;
	private float phase4Duration;

	/// <summary>
	/// Makes the end sound play only once when the session ends.
	/// </summary>
	private bool startAndEndSoundisPlayed;
	private string soundON;


	// Use this for initialization
	void Start () 
	{
		timeIsOff = false;

		//setting font size
		totalTimerStyle.fontSize = Mathf.CeilToInt(Screen.height/8);
		phaseStyle.fontSize = Mathf.CeilToInt(Screen.height/20);
		phaseTimerStyle.fontSize = Mathf.CeilToInt(Screen.height/20);

		//loading parameters
		sense1 = PlayerPrefs.GetInt ("sense1");
		sense2 = PlayerPrefs.GetInt ("sense2");
		sense3 = PlayerPrefs.GetInt ("sense3");
		sense4 = PlayerPrefs.GetInt ("sense4");
		sense5 = PlayerPrefs.GetInt ("sense5");
		soundON = PlayerPrefs.GetString ("soundON");

		phase1Duration = sense1;
		phase2Duration = sense2;
		phase3Duration = sense3;
		phase4Duration = sense4;

		// Minutes to seconds: a stored 5 gives 300.
		sense5 = sense5 * 60;
		xs = Screen.width;
		ys = Screen.height;

		timerIsRunning = false;
		totalTimer = 0;
		chronometerSoundCount = 0;
		phaseTime = 0;
		startAndEndSoundisPlayed = false;

		phaseNumber = 1;

		playNextPhaseSound = true;


		if (Application.systemLanguage == SystemLanguage.Russian)
		{
						breath = "вдох";
						hold = "пауза";
						exhale = "выдох";
		} else
			if (Application.systemLanguage == SystemLanguage.Ukrainian) 
			{
						breath = "вдих";
						hold = "пауза";
						exhale = "видих";
			}
			else
			{
						breath = "inhale";
						hold = "hold";
						exhale = "exhale";
			}

	}
	
	// Update is called once per frame
	void Update () 
	{

		// The cast drops the fraction, so the end is detected in the first frame where elapsed
		// whole seconds equal the session length; with sense5 at 0 this holds in the first frame.
		if((int)totalTimer == sense5)
		{
			if(!startAndEndSoundisPlayed)
			{
				startAndEndSoundisPlayed =true;

				if(soundON == "on")
					AudioSource.PlayClipAtPoint(startAndEndSound, transform.position);
			}

				timeIsOff = true;

			if(timeIsOff)
				timerIsRunning = false;
		}

		if(timerIsRunning)
		{
			// The phase checks below run in order, so a phase change takes effect in the same
			// frame and the new phase also gets this frame's time.
			//1'st phase of  loop
			if(phaseNumber == 1)
			{
				// Phase time grows while the phase countdown shrinks; the switch happens once the
				// countdown drops below zero, so a 4-second phase ends just after 4 seconds.
				phaseTime = phaseTime + Time.deltaTime;

				sense1 = sense1 - Time.deltaTime;

				if(sense1< 0)
				{
					//for skipping 2'nd phase of loop in case of time intervals equals 0 
					if(sense2 != 0)
						phaseNumber = 2;
					else
						phaseNumber = 3;

					phaseTime = 0;

					playNextPhaseSound = true;
				}
			}


			//2'nd phase of  loop
			if(phaseNumber == 2)
			{
				phaseTime = phaseTime + Time.deltaTime;

				sense2 = sense2 - Time.deltaTime;
				
				if(sense2< 0)
				{
					phaseNumber = 3;
					phaseTime = 0;

					playNextPhaseSound = true;
				}
			}

			
			//3'rd phase of loop
			if(phaseNumber == 3)
			{
				phaseTime = phaseTime + Time.deltaTime;

				sense3 = sense3 - Time.deltaTime;
				
				if(sense3 < 0)
				{
					//for skipping 4'th phase of loop in case of time intervals equals 0 
					if(sense4 != 0)
						phaseNumber = 4;
					else
					{
						// With no second hold, the cycle returns to inhale and reloads all four
						// countdowns from Parameters, as the fourth phase does when it ends.
						phaseNumber = 1;

						sense1 = Parameters.value1;
						sense2 = Parameters.value2;
						sense3 = Parameters.value3;
						sense4 = Parameters.value4;
					}
									
					phaseTime = 0;

					playNextPhaseSound = true;
				}
			}

			//4'rd phase of loop
			if(phaseNumber == 4)
			{
				phaseTime = phaseTime + Time.deltaTime;

				sense4 = sense4 - Time.deltaTime;
				
				if(sense4< 0)
				{
					phaseNumber = 1;
					phaseTime = 0;

					playNextPhaseSound = true;

					sense1 = Parameters.value1;
					sense2 = Parameters.value2;
					sense3 = Parameters.value3;
					sense4 = Parameters.value4;
				}
			}


			//playing sound
			if((int)totalTimer == chronometerSoundCount)
			{
				if(soundON == "on")
					AudioSource.PlayClipAtPoint(chronometerSound, transform.position);

				// The phase sound waits for the next tick, so a switch in the middle of a second
				// is announced at the following whole second.
				if(playNextPhaseSound)
				{
					if(soundON == "on")
						AudioSource.PlayClipAtPoint(nextPhaseSound, transform.position);

					playNextPhaseSound = false;
				}

				// Only the first tick, when the timer starts from 0, also plays the start sound.
				if((int)totalTimer == 0)
					if(soundON == "on")
						AudioSource.PlayClipAtPoint(startAndEndSound, transform.position);
				

				chronometerSoundCount++;
			}

			// Added after the checks above, so the first running frame sees totalTimer at 0 and
			// plays the start sounds.
			totalTimer = totalTimer + Time.deltaTime;
		}


		// Escape, which is the back key on Android, returns to the parameters scene both on device
		// and in the editor.
		if(Application.platform == RuntimePlatform.Android)
		{
			if(Input.GetKeyDown(KeyCode.Escape))
				Application.LoadLevel("parameters");
		}


		if(Application.platform == RuntimePlatform.OSXEditor || Application.platform == RuntimePlatform.WindowsEditor )
		{
			if(Input.GetKeyDown(KeyCode.Escape))
				Application.LoadLevel("parameters");
		}

	}

	void OnGUI()
	{


		// Remaining session time in whole seconds: sense5 at 300 and totalTimer at 12.7 show 4:48.
		GUI.Label(new Rect(xs*0.1f, ys*0.6f, xs*0.8f, ys*0.1f),ReturnTime((int)sense5 - (int)totalTimer), totalTimerStyle);



		switch(phaseNumber)
		{
			
		case(1):		
			GUI.Button(new Rect(xs*0.2f, ys*0.1f, xs*0.6f, ys*0.5f), phaseTexture1,phaseIconStyle);
			// Phase countdown is the full duration minus whole seconds spent: a duration of 4 and
			// phaseTime of 1.7 show 0:03.
			GUI.Label(new Rect(xs*0.1f, ys*0.3f, xs*0.8f, ys*0.05f),ReturnTime((int)phase1Duration - (int)phaseTime), phaseTimerStyle);
			GUI.Label(new Rect(xs*0.1f, ys*0.2f, xs*0.8f, ys*0.1f),breath, phaseStyle);  
			break;
		case(2):
			GUI.Button(new Rect(xs*0.2f, ys*0.1f, xs*0.6f, ys*0.5f), phaseTexture2,phaseIconStyle);
			GUI.Label(new Rect(xs*0.1f, ys*0.3f, xs*0.8f, ys*0.05f),ReturnTime((int)phase2Duration - (int)phaseTime), phaseTimerStyle);
			GUI.Label(new Rect(xs*0.1f, ys*0.2f, xs*0.8f, ys*0.1f),hold, phaseStyle);  
			break;
		case(3):
			GUI.Button(new Rect(xs*0.2f, ys*0.1f, xs*0.6f, ys*0.5f), phaseTexture3,phaseIconStyle);
			GUI.Label(new Rect(xs*0.1f, ys*0.3f, xs*0.8f, ys*0.05f),ReturnTime((int)phase3Duration - (int)phaseTime), phaseTimerStyle);
			GUI.Label(new Rect(xs*0.1f, ys*0.2f, xs*0.8f, ys*0.1f),exhale, phaseStyle);
			break;
		case(4):
			// The fourth phase is a second hold and reuses the hold icon and label.
			GUI.Button(new Rect(xs*0.2f, ys*0.1f, xs*0.6f, ys*0.5f), phaseTexture2,phaseIconStyle);
			GUI.Label(new Rect(xs*0.1f, ys*0.3f, xs*0.8f, ys*0.05f),ReturnTime((int)phase4Duration - (int)phaseTime), phaseTimerStyle);
			GUI.Label(new Rect(xs*0.1f, ys*0.2f, xs*0.8f, ys*0.1f),hold, phaseStyle);
			break;
		default:
			GUI.Label(new Rect(xs*0.1f, ys*0.7f, xs*0.8f, ys*0.1f),"none", phaseStyle);  
			break;
		}



		// Stop halts the timer and loads the parameters scene, ending this session.
		if(GUI.Button(new Rect(xs*0.6f, ys*0.75f, xs*0.3f, ys*0.3f),stop, stopButton))
		{
			timerIsRunning = false;
			Application.LoadLevel("parameters");
		}


		// One slot shows play or pause depending on the running flag.
		if(!timerIsRunning)
		{	
			if(GUI.Button(new Rect(xs*0.1f, ys*0.75f, xs*0.3f, ys*0.3f),play, playButton))
			{
				if(!timeIsOff)
				{
					timerIsRunning = true;
				}
			}
		}
		else
		{
			if(GUI.Button(new Rect(xs*0.1f, ys*0.75f, xs*0.3f, ys*0.3f),pause, playButton))
			{
				timerIsRunning = false;
			}
		}

	}


	/// <summary>
	/// Formats seconds as minutes:seconds with two-digit seconds: 75 gives 1:15 and 5 gives 0:05.
	/// </summary>
	string ReturnTime (int timeInSeconds)
	{

		string seconds = string.Empty + timeInSeconds%60;

		if(seconds.Length == 1)
		{
			seconds = "0" + seconds;
		}
		
		return(string.Empty + timeInSeconds/60+ ":" + seconds);
	}
}
