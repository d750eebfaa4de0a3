/*
 * Shows a scrollable, language-dependent text about breathing exercises, with two image buttons:
 * one opens the parameters scene and one returns to the main scene. Start picks the text by system
 * language and measures its wrapped height once. It measures at the same width that OnGUI later
 * gives the text box, so the scroll view's content rectangle fits the text. OnGUI redraws the
 * layout on every GUI event from the screen size cached in Start. The Escape key in Update does
 * the same as the back button.
 */
using UnityEngine;

public class Info : MonoBehaviour {
	
	/// <summary>
	/// Screen width and height, read once in Start. Every rectangle in OnGUI is a fraction of
	/// these, so a resolution change after Start does not move anything.
	/// </summary>
	private float xs;
	private float ys;
	
	public GUIStyle buttonStyle;
	public GUIStyle textStyle;
	public GUIStyle horizontalScrollbar;
	public GUIStyle verticalScrollbar;
	public Texture2D start;
	public Texture2D back;
	
	/// <summary>
	/// Set in Start from the system language. Russian and Ukrainian get their own text, and every
	/// other language gets the English text.
	/// </summary>
	private string innerText;
	/// <summary>
	/// Scroll offset, passed into GUI.BeginScrollView and assigned back from its return value on
	/// each call, which is how the scroll position carries over between frames.
	/// </summary>
	private Vector2 scrollViewVector = Vector2.zero;
	
	/// <summary>
	/// Pixel height of innerText wrapped to xs * 0.79. It is the height of the scroll view's
	/// content, so the view only scrolls when the text is taller than the ys * 0.6 viewport.
	/// </summary>
	private float textHeight;
	
	// Use this for initialization
	void Start() {
		xs = Screen.width;
		ys = Screen.height;
		
		// Screen.height / 30 is integer division done before CeilToInt, so the rounding changes
		// nothing: an 800-pixel screen gives 26, not 27.
		textStyle.fontSize = Mathf.CeilToInt(Screen.height / 30);
		// This changes only the serialized style. The scroll view in OnGUI takes its scrollbar
		// from GUI.skin, whose widths OnGUI sets separately.
		verticalScrollbar.fixedWidth = 100;
		// Wrapping must be on before CalcHeight below, because the measured height depends on
		// wrapping at the given width.
		textStyle.wordWrap = true;
		
		if (Application.systemLanguage == SystemLanguage.Russian) {
			innerText = "Дыхание – жизнь \n\n" +
				"   Научитесь управлять своим дыханием, тренируя свое тело получать нужное количество кислорода и энергии с каждым вдохом.\n" +
				"   Не секрет что одно из основных элементов от которых зависит  человеческая жизнь - является кислород. " +
				"Управляя своим дыханием мы можем регулировать его поступление, значительно влияя на состояние организма в целом. " +
				"Существует множество древних практик, позволяющих как улучшить здоровье, так и расширить границы разума , использующих" +
				" именно осознанный контроль за собственным дыханием. Предлагаем Вам этот тренажер, который позволяет достигать значительных успехов в" +
				" искусстве осознанного дыхания. В нашей программе мы можете выбрать время вдоха, задержку после него, время выдоха, задержку после него, и" +
				" общее время сессии. Рекомендуется заниматься тренировкой дыхания не менее 10 минут за раз. Максимальное время тренировки – зависит от" +
				" типа выбранного дыхания. \n" +
				"ВНИМАНИЕ – людям с травмами, болезнями легких, повышенным/пониженным давлением  - рекомендуется предварительно проконсультироваться у Вашего лечащего врача.\n\n" +
				"Рекомендованные типы дыхания\n\n" +
				"Классическое квадратичное дыхание\n" +
				"   Cмысл состоит в том чтобы дышать по так называемому «квадрату», где каждая сторона является временем выполнения каждой стадии" +
				" дыхания. 4 секунды вдох, 4 секунды выдох, и по 4 секунды пауза между этими двумя стадиями. Данный тип дыхания обладает ярко выраженным" +
				" релаксирующим действием, способствует стабилизации давления, в то же время не дает сонливости, освежает мысли и уменьшает нервное напряжение." +
				" Является одним из самых благоприятных вариантов для новичков.\n\n" +
				"Расслабляющее дыхание\n" +
				"   Этот вариант дыхания основан на такой схеме – вдох 4 секунды, пауза 4 секунды, выдох 8 секунд, пауза 4 секунды. Благодаря обратной" +
				" связи организм расслабляется и переходит в замедленное, энергосберегающее состояние.\n\n" +
				"Активизирующее дыхание\n" +
				"  Этот вариант сделан с обратной целью – проснутся и начать действовать. Делается он по схеме 8 секунд вдох, 4 секунды пауза, 4 секунды " +
				"выдох, 4 секунды пауза." +
			"Благодаря большему приливу кислорода, организм мягко разгоняется, переходя в более бодрое состояние.";
		} else if (Application.systemLanguage == SystemLanguage.Ukrainian) {
			innerText = "Дихання - життя \n" +
				" \n" +
				"Навчіться керувати своїм диханням, тренуючи своє тіло отримувати потрібну кількість кисню і енергії з кожним вдихом. \n" +
				"Не секрет що одне з основних елементів від яких залежить людське життя - є кисень.Керуючи своїм диханням ми можемо регулювати його надходження, значно впливаючи на стан організму в цілому.Існує безліч стародавніх практик, що дозволяють як поліпшити здоров'я, так і розширити межі розуму,що використовують саме усвідомлений контроль за власним диханням. Пропонуємо Вам цей тренажер, який дозволяє досягати значних успіхів у мистецтві усвідомленого дихання.У нашій програмі ми можете вибрати час вдиху, затримку після нього, час видиху, затримку після нього, і загальний час сесії.Рекомендується займатися тренуванням дихання не менше 10 хвилин за раз. Максимальний час тренування - залежить від типу обраного дихання.\n" +
				" ПРИМІТКА - людям з травмами, хворобами легень, підвищеним / зниженим тиском - рекомендується попередньо проконсультуватися у Вашого лікаря. \n" +
				"\n" +
				"Рекомендованние типи дихання \n" +
			"\n" +
			"Классіческое квадратичне дихання\n" +
			" Cмисл полягає в тому щоб дихати по так званому «квадрату», де кожна сторона є часом виконання кожної стадії дихання.4 секунди вдих, 4 секунди видих, і по 4 секунди пауза між цими двома стадіями. Даний тип дихання має яскраво вираженим релаксуючою дією,сприяє стабілізації тиску, в той же час не дає сонливості, освіжає думки і зменшує нервову напругу. Є одним з найсприятливішихваріантів для новачків. \n" +
			"\n" +
			"Розслабляюче дихання\n" +
			" Цей варіант дихання заснований на такій схемі - вдих 4 секунди, пауза 4 секунди, видих 8 секунд, пауза 4 секунди.Завдяки зворотного зв'язку організм розслабляється і переходить в уповільнене, енергозберігаюче стан.\n" +
			"\n" +
			"Актівізірующее дихання\n" +
			" Цей варіант зроблений зі зворотним метою - прокинуться і почати діяти. Робиться він за схемою 8 секунд вдих, 4 секунди пауза, 4 секунди видих, 4 секунди пауза.Завдяки більшому припливу кисню, організм м'яко розганяється, переходячи в більш бадьорий стан.";
		} else {
			innerText = "Breathing is Life \n\n" +
				"   Learn to control your breathing, training your body to get the right amount of oxygen and energy with each breath..\n" +
				"   It's no secret that oxygen is one of the main elements which human life depends on." +
				" By controlling your breathing, we can regulate its flow, significantly affecting the condition of" +
				" the body as a whole. There are many ancient practices that allow improving of the health and extending of the mind boundaries," +
				" using just a conscious control over our own breath. We offer you this simulator, which allows achieving" +
				" of significant progress in the art of conscious breathing. In our program, you can choose the time of inhale and exhale, the delay" +
				" after it and the total time of the session. It’s recommended to exercise in breathing at least 10 minutes at a time. Maximum training time depends" +
				" on the type of breathing.\n" +
				"WARNING! People with injuries, lung disease, high / low pressure are recommended to consult with doctor.\n\n" +
				"Recommended types of breathing\n\n" +
				"Classical square breathing\n" +
				"   It means to breathe in the so-called 'square', where each side is the execution time of each phase of respiration." +
				" 4 seconds inhale, 4 seconds  exhale and two 4 seconds intervals between the two stages. This type of breathing has a pronounced" +
				" relaxing effect, helps to stabilize the pressure, at the same time does not give drowsiness, refreshes mind and reduces stress." +
				"It’s one of the most favorable variants for beginners.\n\n" +
				"Relaxing breathing\n" +
				"   This variant is based on following breathing pattern - 4 seconds inhale, 4 seconds pause, 8 seconds exhale, 4" +
				" seconds pause. Thanks to feedback the body relaxes and goes into slow motion, energy-saving condition.\n" +
				"Activating breathing\n" +
				"  This variant is made with a view to the opposite - to wake up and start acting. It exercises according to" +
				" the following scheme - 8 seconds inhale, 4 seconds pause, 4 seconds exhale, 4 seconds pause. Due to the higher" +
			" tide of oxygen, the body accelerates gently, moving in a more cheerful state.";
		}

		// The width xs * 0.79 must match the box and content width in OnGUI; otherwise the text
		// would wrap differently from how it was measured and be cut off or leave empty space.
		textHeight = textStyle.CalcHeight(new GUIContent(innerText), xs * 0.79f);
	}
	
	// Update is called once per frame
	void Update () {
		// On Android the back key arrives as KeyCode.Escape, so it returns to the main scene.
		if(Application.platform == RuntimePlatform.Android)
		{
			if (Input.GetKeyDown(KeyCode.Escape))
			{
				Application.LoadLevel("main");
			}
		}
		
		// On any platform other than Android and these two, Escape does nothing here.
		if(Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor)
		{
			if (Input.GetKeyDown(KeyCode.Escape))
			{
				Application.LoadLevel("main");
			}
		}
	}
	
	void OnGUI () {
		
		// GUI.skin is shared, so these widths stay changed after this script draws. A tenth of the
		// width fits in the gap between the 0.79 content width and the 0.9 viewport width.
		GUI.skin.verticalScrollbar.fixedWidth = xs * 0.1f;
		GUI.skin.verticalSlider.fixedWidth = xs * 0.1f;
		GUI.skin.verticalScrollbarThumb.fixedWidth = xs * 0.1f;
		GUI.skin.verticalSliderThumb.fixedWidth = xs * 0.1f;
		
		// On a 1000 by 2000 screen, the viewport starts at (100, 200) and is 900 by 1200. The
		// content is 790 wide, leaving 110 pixels for the 100-pixel scrollbar.
		scrollViewVector = GUI.BeginScrollView (new Rect (xs * 0.1f, ys * 0.1f, xs * 0.9f, ys * 0.6f), scrollViewVector, new Rect (0, 0, xs * 0.79f, textHeight));

		// Drawn at the content origin in scroll-view coordinates, so it moves with
		// scrollViewVector.
		GUI.Box (new Rect(0, 0, xs*0.79f,textHeight),
		         innerText, textStyle);
		
		// Must pair with BeginScrollView. The buttons after it are back in screen coordinates,
		// outside the scrolled area.
		GUI.EndScrollView ();

		
		// Both buttons sit at 75% of the screen height. GUI.Button returns true on the click, and
		// the scene load starts there.
		if(GUI.Button(new Rect(xs*0.1f,ys*0.75f,xs*0.3f,ys*0.3f), start, buttonStyle))
		{
			Application.LoadLevel("parameters");
		}
		
		
		if(GUI.Button(new Rect(xs*0.6f,ys*0.75f,xs*0.3f,ys*0.3f), back, buttonStyle))
		{
			Application.LoadLevel("main");
		}
	}
}
