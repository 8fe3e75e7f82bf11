// The host's scene layouts: the objects each scene holds, by build index, with the public fields
// wired as the scene files would wire them. Positions are in each scene's own units.
using System.Collections.Generic;
using UnityEngine;

public static class Scenes
{
	static readonly string[] Languages = { "ESPAÑOL", "ENGLISH", "ALEMAN", "FRANCES", "PORTUGUES", "JAPONES" };

	/// <summary>
	/// Build indexes follow this list: 0 Hello, 1 Menu, 2 to 41 Level_1 to Level_40 and 42 Credits,
	/// 43 names in all, so a level's index is its number plus one.
	/// </summary>
	public static void Install()
	{
		List<string> names = new List<string> { "Hello", "Menu" };
		for (int level = 1; level <= 40; level++)
		{
			names.Add("Level_" + level);
		}
		names.Add("Credits");
		Engine.SceneNames = names.ToArray();
		// Engine.Load calls Layout with the index after it has cleared the previous scene's
		// objects, routines and contacts.
		Engine.LayoutScene = Layout;
	}

	static void Layout(int index)
	{
		// Each scene gets this object first; for levels its CargaSelectPlayer result is the player
		// number handed to Level.
		GuardarDatos datos = Make("GuardarDatos").AddComponent<GuardarDatos>();
		if (index == 0)
		{
			Hello();
		}
		else if (index == 1)
		{
			Menu();
		}
		else if (index == 42)
		{
			// Index 42 holds only a camera and the Panel_Creditos made by Credits; every index
			// other than 0, 1 and 42 is laid out as a level.
			Credits(Make("Camera"), null);
		}
		else
		{
			Level(index, datos.CargaSelectPlayer());
		}
	}

	/// <summary>
	/// The x and y go to transform.position with z set to 0; a caller needing another z sets it
	/// afterwards, as Level does for Pincho.
	/// </summary>
	static GameObject Make(string name, float x = 0, float y = 0, GameObject parent = null)
	{
		GameObject gameObject = new GameObject(name);
		gameObject.transform.position = new Vector3(x, y, 0);
		if (parent != null)
		{
			gameObject.transform.parent = parent.transform;
		}
		return gameObject;
	}

	static GameObject Button(string name, float x, float y, GameObject parent)
	{
		// The BoxCollider is what lets Program.Click reach this object, since it needs an enabled
		// Collider.
		GameObject button = Make(name, x, y, parent);
		button.AddComponent<BoxCollider>();
		return button;
	}

	static GameObject Box(string name, float x, float y, float width, float height)
	{
		// The size is a full width and height centred on the position, which Engine uses for
		// raycasts and trigger overlaps: Box("Finish", 0, 2500, 2000, 100) covers x from -1000 to
		// 1000 and y from 2450 to 2550, edges excluded.
		GameObject box = Make(name, x, y);
		box.AddComponent<Collider2D>().size = new Vector2(width, height);
		return box;
	}

	static AudioSource Sound(GameObject parent, string clip, bool playOnAwake = false)
	{
		// Each sound sits on its own child named after the clip; the clip is loaded under the same
		// name, and the as cast leaves it null if that resource is not an AudioClip.
		AudioSource source = Make(clip, 0, 0, parent).AddComponent<AudioSource>();
		source.clip = Resources.Load(clip) as AudioClip;
		// Only the menu's audioMenu passes true, so it is the one sound in these layouts that
		// Engine plays by itself when it first wakes.
		source.playOnAwake = playOnAwake;
		return source;
	}

	static ParticleSystem Particles(string name, GameObject parent = null)
	{
		return Make(name, 0, 0, parent).AddComponent<ParticleSystem>();
	}

	static void Hello()
	{
		Make("MyLanguage").AddComponent<Localization>().currentLanguage = "English";
		Make("LOGO");
		Make("AnimacionRotulo").AddComponent<Animation>();
		Make("Panel__Anim_Inicial");
		GameObject panelLanguage = Make("Panel_Language", 0, -1);
		Make("Language", 0, 0.5f);
		Button("YES", -0.3f, 0.2f, null).AddComponent<NGUIHelloPanel>();
		Button("NO", 0.3f, 0.2f, null).AddComponent<NGUIHelloPanel>();
		for (int i = 0; i < Languages.Length; i++)
		{
			// x = -0.75 + 0.3 × i puts the six buttons at -0.75, -0.45, -0.15, 0.15, 0.45 and
			// 0.75, all at y -1 under Panel_Language.
			Button(Languages[i], -0.75f + 0.3f * i, -1, panelLanguage).AddComponent<NGUIHelloPanel>();
		}
	}

	static void Menu()
	{
		GameObject panelMenu = Make("Panel_Menu", 0, -0.02f);
		foreach (string name in new[] { "START", "CONTINUE", "SELECT LEVEL" })
		{
			// The three buttons share one spot, so only their names tell them apart for a click.
			Button(name, 0, 0.4f, panelMenu).AddComponent<NguiScript>();
		}
		Button("CREDITS", 0, -0.4f, panelMenu).AddComponent<NguiCredits>();
		Button("NOT_ADS", -0.6f, -0.4f, panelMenu).AddComponent<RemoveADS>();
		Button("RESTORE_PURCHASE", 0.6f, -0.4f, panelMenu).AddComponent<RemoveADS>();

		GameObject panelSelectPlayer = Make("Panel_SelectPlayer");
		for (int player = 1; player <= 4; player++)
		{
			// Players 1 to 4 sit at x -0.75, -0.25, 0.25 and 0.75.
			Button("Player_" + player, -0.75f + 0.5f * (player - 1), 0, panelSelectPlayer).AddComponent<NguiSelectPlayer>();
		}
		Button("BACK_2", -0.8f, -0.5f, panelSelectPlayer).AddComponent<NguiSelectPlayer>();
		Make("Panel_Cargando").AddComponent<UIPanel>();

		// Levels 1 to 20 go on the first page and 21 to 40 on the second, which sits at y 2.5.
		GameObject[] panelsLevel = { Make("Panel_Menu_SelectLevel", 0, -0.02f), Make("Panel_Menu_SelectLevel_2", 0, 2.5f) };
		Button("BACK", -0.8f, -0.5f, panelsLevel[0]).AddComponent<NguiScript>();
		Button("NEXT", 0.8f, -0.5f, panelsLevel[0]).AddComponent<NguiScript>();
		Button("BACK_SelectLevel_2", -0.8f, -0.5f, panelsLevel[1]).AddComponent<NguiScript>();
		for (int level = 1; level <= 40; level++)
		{
			// Five columns and four rows per page: level 27 goes to page 26 / 20 = 1, column 26 %
			// 5 = 1 so x = -0.4, row 26 % 20 / 5 = 1 so y = 0.2. Level 1 is the only one with no
			// Candado_ object on its spot.
			GameObject panel = panelsLevel[(level - 1) / 20];
			float x = -0.8f + 0.4f * ((level - 1) % 5);
			float y = 0.4f - 0.2f * ((level - 1) % 20 / 5);
			Button("Level_" + level, x, y, panel).AddComponent<NGUI_SelectLevel>();
			if (level > 1)
			{
				Make("Candado_" + level, x, y, panel);
			}
		}

		GameObject panelCredits = Make("Panel_Creditos", 0, 2.5f);
		Button("BACK_3", -0.8f, -0.5f, panelCredits).AddComponent<NguiCredits>();
		Make("Panel_ParentalGate").AddComponent<ParentalGate>();
		foreach (string label in new[] { "MULTIPLICACION_1", "MULTIPLICACION_2", "Respuesta1_Label", "Respuesta2_Label", "Respuesta3_Label" })
		{
			// These labels are top-level objects, not children of Panel_ParentalGate.
			Make(label).AddComponent<UILabel>();
		}

		Make("Pos_X_Cielo", -2.7f, 0.3f);
		Make("Cielo_Mov_1", -2.698f, 0.3f);
		Make("Cielo_Mov_2", -2.695f, 0);
		Make("Cielo_Mov_3", 7.22f, -0.1f);

		GameObject musicMenu = Make("MUSIC_MENU");
		Music music = musicMenu.AddComponent<Music>();
		music.audioMenu = Sound(musicMenu, "audioMenu", true);
		music.yehaAudio = Sound(musicMenu, "yehaAudio");
		music.sonidoPersonaje_1 = Sound(musicMenu, "sonidoPersonaje_1");
		music.sonidoPersonaje_3 = Sound(musicMenu, "sonidoPersonaje_3");
		music.sonidoPersonaje_4 = Sound(musicMenu, "sonidoPersonaje_4");

		GameObject camera = Make("Camera");
		// Credits adds the Camera and ResolutionAspectRatio and, given the menu's own credits
		// panel, makes no second Panel_Creditos.
		ResolutionAspectRatio aspect = Credits(camera, panelCredits);
		aspect.panel_SelectLevel = panelsLevel[0];
		aspect.panel_SelectLevel2 = panelsLevel[1];
		aspect.AnimationMenu = Make("AnimationMenu");
		Make("PRUEBA_ADS").AddComponent<PRUEBA_ADS>();
	}

	static ResolutionAspectRatio Credits(GameObject camera, GameObject panelCredits)
	{
		camera.AddComponent<Camera>();
		ResolutionAspectRatio aspect = camera.AddComponent<ResolutionAspectRatio>();
		// Only scene 42 passes null, and gets a bare Panel_Creditos with no BACK_3 button.
		aspect.panel_Credits = panelCredits != null ? panelCredits : Make("Panel_Creditos");
		return aspect;
	}

	static void Level(int index, int chosen)
	{
		// GO is made first because the camera's Enemy_Move, each player's Inputs, NGUI_Start_Level
		// and the tutorial buttons all hold it.
		GameObject goButton = Button("GO", 0, -0.3f, null);
		GameObject mainCamera = Make("Main Camera", 0, -979);
		Camera camera = mainCamera.AddComponent<Camera>();
		camera.orthographicSize = 456;
		mainCamera.AddComponent<Enemy_Move>().GO = goButton;
		Make("Camera_Game_Over").AddComponent<Camera>();

		// All four players are built at the same spot, each with its own Panel_Touch, Touch_Advert
		// and Plane_Danger children; only the chosen one is handed to the terrain below.
		for (int number = 1; number <= 4; number++)
		{
			GameObject player = Box("Player_" + number, 0, -1200, 120, 120);
			player.AddComponent<tk2dSprite>().scale = new Vector3(0.7f, 0.7f, 1);
			player.AddComponent<tk2dSpriteAnimator>();
			player.AddComponent<Animation>();
			MachineStates states = player.AddComponent<MachineStates>();
			states.pedo = Particles("Pedo", player);
			states.smoke = Particles("Smoke", player);
			states.effectoComidaSana = Particles("EfectoComidaSana", player);
			states.touchEffect = Particles("TouchEffect", player);
			Inputs inputs = player.AddComponent<Inputs>();
			inputs.MainCamera = camera;
			inputs.GO = goButton;
			inputs.panelTouch = Make("Panel_Touch", 0, 0, player);
			inputs.panelTouch.AddComponent<UIPanel>();
			inputs.animTouchAdvert = Make("Touch_Advert", 0, 0, player);
			inputs.planeDanger = Make("Plane_Danger", 0, 0, player);
			inputs.planeDanger.AddComponent<MeshRenderer>();
			player.AddComponent<Animations>();
		}
		Particles("Estrellitas");
		GameObject ground = Make("Ground", 0, -1200);
		InifinteTerrain terrain = ground.AddComponent<InifinteTerrain>();
		terrain.level = ground;
		// Find goes by name alone, so a chosen number outside 1 to 4 matches nothing and leaves
		// player null.
		terrain.player = GameObject.Find("Player_" + chosen);

		Box("LimiteBottom", 0, -1500, 2000, 20);
		Box("LimiteLeft", -1000, 0, 20, 10000);
		Box("LimiteRight", 1000, 0, 20, 10000);
		Box("ComidaSana", -405, -300, 100, 100);
		Box("ComidaBasura", 405, -300, 100, 100);
		GameObject bomb = Box("Enemy", 405, 300, 100, 100);
		bomb.AddComponent<tk2dSprite>();
		bomb.AddComponent<tk2dSpriteAnimator>();
		Make("Pincho_0", 445, 300);
		Make("Chispa_0", 405, 340);
		Make("Chispa_0_izq", 365, 300).AddComponent<MeshRenderer>();
		Make("Chispa_0_dere", 445, 300).AddComponent<MeshRenderer>();
		Make("EnemyStop").AddComponent<EnemyStop>().Enemies.Add(bomb);
		Box("Finish", 0, 2500, 2000, 100);

		GameObject circle = Make("Enemies_Circle", -300, 3400);
		circle.AddComponent<Animation_Circle>().enemiesCircle = new[] { Make("Enemy_Circle", -300, 3400, circle) };
		Make("Enemy_Cube", -300, 3600).AddComponent<Animation_Cube>();
		Make("Enemy_Hexagon", -300, 4400).AddComponent<Animation_Hexagon>();
		Make("Enemy_Pentagono", 300, 5000).AddComponent<Animation_Pentagono>();
		GameObject mover = Box("Enemy_Mov", -300, 5400, 100, 100);
		Animation_Rect rect = mover.AddComponent<Animation_Rect>();
		rect.limiteLeft = Make("LimiteLeft_Mov", -500, 5400);
		rect.limiteRight = Make("LimiteRight_Mov", 500, 5400);
		Make("Enemy_Rectangle", 300, 5800).AddComponent<Animation_Rectangle>();
		Make("Enemy_Recto_Curva", -600, 6200).AddComponent<Animation_Recto_Curva>();
		Make("Enemy_Triangle", -300, 6800).AddComponent<Animation_Triangle>();
		GameObject pincho = Make("Pincho", 0, 7200);
		// Make always sets z to 0, so Pincho's z of 1 is set here.
		pincho.transform.position = new Vector3(0, 7200, 1);
		pincho.AddComponent<AnimationPincho>();

		GameObject positionPanel = Make("PositionPanel");
		GameObject panelReady = Make("Panel_Ready");
		NGUI_Start_Level start = goButton.AddComponent<NGUI_Start_Level>();
		start.panelReady = panelReady;
		start.Touch_1 = Make("Touch_1", -0.3f, -0.6f);
		start.Touch_2 = Make("Touch_2", 0.3f, -0.6f);
		// sliderValue is clamped to 0 to 1, so both bars start at the middle.
		Make("Progress_Bar", 0, 400).AddComponent<UISlider>().sliderValue = 0.5f;
		Make("Progress_Bar2", 0, 380).AddComponent<UISlider>().sliderValue = 0.5f;

		GameObject musicLevel = Make("MUSIC_LEVEL");
		Music music = musicLevel.AddComponent<Music>();
		music.bomb = Sound(musicLevel, "bomb");
		music.eatFruit = Sound(musicLevel, "eatFruit");
		music.pedo = Sound(musicLevel, "pedo");
		music.soundPostMuerte = Sound(musicLevel, "soundPostMuerte");
		// These two sounds are top-level objects assigned to no field.
		Sound(null, "cartoonCantando");
		Sound(null, "buttonIncorrect");

		GameObject panelLevelPass = Make("Panel_Level_Pass");
		GameObject panelCongrats = Make("Panel_Congrats");
		panelLevelPass.AddComponent<PanelLevelPass>().levelCongrats = panelCongrats;
		GameObject options = Make("OPCIONES", 0, -0.2f, panelLevelPass);
		GameObject[] buttons = new GameObject[3];
		// The buttons are all made first so the next loop can give each NGUI_Question all three,
		// itself included; they sit at x -0.5, 0 and 0.5.
		for (int i = 0; i < 3; i++)
		{
			buttons[i] = Button("OPCION_" + (i + 1), -0.5f + 0.5f * i, -0.2f, options);
			buttons[i].AddComponent<UIButton>();
		}
		foreach (GameObject button in buttons)
		{
			NGUI_Question question = button.AddComponent<NGUI_Question>();
			question.questions1 = buttons[0];
			question.questions2 = buttons[1];
			question.questions3 = buttons[2];
		}
		Make("OPCIONES_CONGRATS", 0, -0.2f, panelCongrats);
		// These three share one spot. EXIT also names buttons under Panel_GameOver and
		// Panel_Pause, so a plain "click EXIT" reaches the first active one in object order, while
		// "click Panel_GameOver/EXIT" picks by parent.
		foreach (string name in new[] { "CONTINUE", "CONTINUE_OPTION", "EXIT" })
		{
			Button(name, 0, -0.5f, panelCongrats).AddComponent<NGUIContinueNextLevel>();
		}
		GameObject panelGameOver = Make("Panel_GameOver");
		foreach (string name in new[] { "RESET", "EXIT" })
		{
			Button(name, 0, -0.3f, panelGameOver).AddComponent<NGUI_Script_GameOver>().panelGameOver = panelGameOver;
		}
		Button("EXIT", 0.8f, 0.5f, Make("Panel_Pause")).AddComponent<NGUI_PauseLevel>();
		Make("UnityADS").AddComponent<ADS>();
		Particles("Particulas_Level_Pass");
		Particles("Particulas_Congrats");

		// Index 2 is Level_1, the only level with the tutorial anchor, its two panels and two
		// continue buttons.
		if (index == 2)
		{
			GameObject anchor = Make("Anchor_TUTO");
			GameObject panelTuto1 = Make("Panel_TUTO_1", 0, 0, anchor);
			GameObject panelTuto2 = Make("Panel_TUTO_2", 0, 0, anchor);
			foreach (string name in new[] { "CONTINUE_TUTO_1", "CONTINUE_TUTO_2" })
			{
				NGUI_Tutorials tutorial = Button(name, 0, -0.5f, anchor).AddComponent<NGUI_Tutorials>();
				tutorial.panelTuto1 = panelTuto1;
				tutorial.panelTuto2 = panelTuto2;
				tutorial.GO = goButton;
			}
			for (int number = 1; number <= 4; number++)
			{
				// The four tutorial player objects start with their renderers off.
				Make("Player_TUTO_" + number, 0, 0, anchor).AddComponent<MeshRenderer>().enabled = false;
			}
		}
	}
}
