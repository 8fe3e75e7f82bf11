/*
 * Loads game scenes with a chosen character and then plays them through Play's scripted touches,
 * lifts, clicks and waits. Results are read from object positions, component values and the
 * printed [audio], [scene], [prefs], [particles] and [ad] lines. Open stores the character number
 * and TUTORIAL before the load. Tests that need the tutorial unseen, or another screen size, set
 * PlayerPrefs or Screen themselves before loading. Two tests call Engine.Frame directly so they
 * can sample positions on every frame.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class LevelTests : Play
{
	/// <summary>
	/// The character defaults to 2, and TUTORIAL is stored as 1 so the level opens without its
	/// tutorial.
	/// </summary>
	void Open(int scene, int player = 2)
	{
		PlayerPrefs.SetInt("PLAYERNUMBER", player);
		PlayerPrefs.SetInt("TUTORIAL", 1);
		Run("load " + scene);
	}

	/// <summary>
	/// Reads a world position by name; if Find gives null, reading transform throws.
	/// </summary>
	static Vector3 At(string name)
	{
		return GameObject.Find(name).transform.position;
	}

	[Fact]
	public void PauseFreezesTimeAndTutorialGoesOnceDone()
	{
		Open(2);
		// With TUTORIAL at 1, the tutorial anchor is already gone 0.05 s after the load.
		Run("wait 0.05");
		Assert.Null(Find("Anchor_TUTO"));
		Run("click GO", "pause");
		Assert.Equal(0, Time.timeScale);
		// While timeScale is 0, the ground keeps its position through a full second; after resume
		// it moves down within 0.1 s.
		Vector3 ground = At("Ground");
		Run("wait 1");
		Assert.Equal(ground, At("Ground"));
		Run("resume");
		Assert.Equal(1, Time.timeScale);
		Run("wait 0.1");
		Assert.True(At("Ground").y < ground.y);
	}

	[Fact]
	public void TutorialLeadsToTheReadyPanel()
	{
		// These are set by hand rather than through Open so that TUTORIAL is 0 and the tutorial
		// shows, here for character 3.
		PlayerPrefs.SetInt("PLAYERNUMBER", 3);
		PlayerPrefs.SetInt("TUTORIAL", 0);
		Run("load 2");
		// The ready panel waits at height 1000 while the tutorial runs.
		Assert.Equal(1000, Y("Panel_Ready"));
		Assert.True(Get<MeshRenderer>("Player_TUTO_3").enabled);
		Assert.False(Get<MeshRenderer>("Player_TUTO_1").enabled);
		// The first CONTINUE is still not reachable at 3.9 s but works after 0.2 s more.
		Assert.Contains("not reachable", Run("wait 3.9", "click CONTINUE_TUTO_1"));
		Run("wait 0.2", "click CONTINUE_TUTO_1");
		Assert.Equal(Y("Panel_TUTO_1") - 5000, Y("Panel_TUTO_2"));
		// Finishing the tutorial stores TUTORIAL = 1, moves the ready panel to PositionPanel's
		// height and removes the tutorial character.
		Assert.Contains("[prefs] TUTORIAL = 1", Run("click CONTINUE_TUTO_2"));
		Assert.Equal(Y("PositionPanel"), Y("Panel_Ready"));
		Assert.Null(Find("Player_TUTO_3"));
	}

	[Fact]
	public void GoStartsTheLevel()
	{
		Open(5);
		Vector3 ground = At("Ground");
		Vector3 ready = At("Panel_Ready");
		// A touch before GO scrolls nothing: the ground stays put, the camera stays at -979 and no
		// Touch_ markers exist yet.
		Run("touch 480 300", "wait 0.5", "lift");
		Assert.Equal(ground, At("Ground"));
		Assert.Equal(-979, Y("Main Camera"));
		Assert.Null(Find("Touch_1"));
		Assert.Contains("[audio] MUSIC_LEVEL plays Level_Sound", Run("click GO"));
		// GO raises the ready panel by 1000 and creates both Touch_ markers.
		Assert.Equal(ready.y + 1000, Y("Panel_Ready"));
		Assert.NotNull(Find("Touch_1"));
		Assert.NotNull(Find("Touch_2"));
	}

	[Fact]
	public void DraggingLeadsTheCharacterAndScrollsTheLevel()
	{
		Open(5);
		// With character 2 chosen, the other characters are absent from the scene.
		Assert.Null(Find("Player_1"));
		Assert.Null(Find("Player_3"));
		Run("click GO", "touch 960 300", "touch 960 540");
		float camera = Y("Main Camera");
		float ground = Y("Ground");
		Vector3 player = At("Player_2");
		Run("wait 0.5");
		// In 0.5 s of dragging upward, the camera rises 12 × 30 = 360 and the ground drops 6 × 30
		// = 180, each checked to one decimal place.
		Assert.Equal(camera + 12 * 30, Y("Main Camera"), 1);
		Assert.Equal(ground - 6 * 30, Y("Ground"), 1);
		Assert.True(At("Player_2").y > player.y);
		// Camera + 250 − player must fall in 0..120, so the character's height stays 130 to 250
		// above the camera's.
		Assert.InRange(Y("Main Camera") + 250 - Y("Player_2"), 0, 120);
		Assert.Equal(Y("Player_2"), Y("Estrellitas"));
		// Estrellitas follows the character's height and bomb its whole position.
		Assert.Equal(At("Player_2"), At("bomb"));
		tk2dSpriteAnimator animator = Get<tk2dSpriteAnimator>("Player_2");
		Assert.True(animator.IsPlaying("Player_2_Touch"));
		// Lifting plays Estrellitas, stops the animator and shows Plane_Danger and Touch_Advert.
		// The camera then holds still until scene 5 reloads, between 1.9 and 2.1 s later.
		Assert.Contains("[particles] Estrellitas plays", Run("lift"));
		Assert.False(animator.Playing);
		Assert.NotNull(Find("Plane_Danger"));
		Assert.NotNull(Find("Touch_Advert"));
		camera = Y("Main Camera");
		Assert.DoesNotContain("[scene]", Run("wait 1.9"));
		Assert.Equal(camera, Y("Main Camera"));
		Assert.Contains("[scene] 5 Level_4", Run("wait 0.2"));

		Open(5);
		// Without an upward drag the camera never leaves -979, yet the same warning and reload
		// follow.
		Run("click GO", "touch 480 300", "wait 1.9");
		Assert.Equal(-979, Y("Main Camera"));
		Assert.NotNull(Find("Touch_Advert"));
		Assert.Contains("[scene] 5 Level_4", Run("wait 0.2"));
	}

	[Theory]
	[InlineData(1920, 1080, 456)]
	[InlineData(1920, 1200, 494)]
	[InlineData(1440, 960, 506)]
	[InlineData(1024, 768, 578)]
	public void CameraSizeFollowsTheScreenShape(int width, int height, float size)
	{
		Screen.width = width;
		Screen.height = height;
		Open(4);
		// Narrower screens get a larger size: an aspect of 1.78 gives 456, 1.6 gives 494, 1.5
		// gives 506 and 1.33 gives 578.
		Assert.Equal(size, Get<Camera>("Main Camera").orthographicSize);
	}

	[Fact]
	public void HealthyFoodShrinksAndJunkFoodGrows()
	{
		Open(3);
		// Character 2 rises and then is steered left, to x 480, into ComidaSana.
		Run("click GO", "touch 960 300", "touch 480 300");
		string said = Run("wait 1");
		Assert.Null(Find("ComidaSana"));
		Assert.Contains("[audio] eatFruit plays eatFruit", said);
		// After eating, bar 2 is at 0.65, bar 1 at 0.5 and the sprite scale at 0.65; 0.5 s later
		// bar 1 falls to 0.35 and the character's own music starts.
		Assert.Equal(0.65f, Get<UISlider>("Progress_Bar2").sliderValue, 3);
		Assert.Equal(0.5f, Get<UISlider>("Progress_Bar").sliderValue, 3);
		Assert.Equal(0.65f, Get<tk2dSprite>("Player_2").scale.x, 3);
		Assert.True(Get<tk2dSpriteAnimator>("Player_2").IsPlaying("Player_2_ComidaSana"));
		said = Run("wait 0.5");
		Assert.Equal(0.35f, Get<UISlider>("Progress_Bar").sliderValue, 3);
		Assert.Contains("[audio] MUSIC_LEVEL plays Sonido_Player_2", said);

		Open(3, 4);
		// Character 4 is steered right, to x 1440, into ComidaBasura.
		Run("click GO", "touch 960 300", "touch 1440 300");
		said = Run("wait 1.5");
		Assert.Null(Find("ComidaBasura"));
		Assert.Contains("[audio] pedo plays pedo", said);
		Assert.Contains("[particles] Pedo plays", said);
		Assert.Contains("plays SonidoComidaBasuraDespuesPedo", said);
		// The junk food sets the scale to 0.75, bar 1 to 0.65 and bar 2 to 0.35.
		Assert.Equal(0.75f, Get<tk2dSprite>("Player_4").scale.x, 3);
		Assert.True(Get<tk2dSpriteAnimator>("Player_4").IsPlaying("Player_4_ComidaBasura"));
		Assert.Equal(0.65f, Get<UISlider>("Progress_Bar").sliderValue, 3);
		Assert.Equal(0.35f, Get<UISlider>("Progress_Bar2").sliderValue, 3);
	}

	[Theory]
	[InlineData(10, 0.9f)]
	[InlineData(26, 0.9f)]
	[InlineData(11, 0.7f)]
	public void SpecialFoodScenesGrowTheCharacterOnce(int scene, float scale)
	{
		Open(scene);
		Run("wait 1");
		// Scenes 10 and 26 open with the character at 0.9 and bar 1 at 1; scene 11 opens with 0.7
		// and 0.5.
		Assert.Equal(scale, Get<tk2dSprite>("Player_2").scale.x, 3);
		// The comparison with 0.7f is exact because both sides come from the same float literal,
		// so it picks out only scene 11.
		Assert.Equal(scale == 0.7f ? 0.5f : 1, Get<UISlider>("Progress_Bar").sliderValue, 3);
		Run("click GO", "touch 960 300", "touch 480 300", "wait 1.5");
		// Food eaten later takes 0.05 off the scale, for example 0.9 → 0.85.
		Assert.Equal(scale - 0.05f, Get<tk2dSprite>("Player_2").scale.x, 3);
	}

	[Fact]
	public void BombKillsAndGameOverOffersResetAndExit()
	{
		Open(3, 1);
		float panel = Y("Panel_GameOver");
		tk2dSprite bomb = Get<tk2dSprite>("Enemy");
		// Character 1, steered right, meets the Enemy bomb within 2 s.
		Run("click GO", "touch 960 300", "touch 1440 300");
		string said = Run("wait 2");
		Assert.Contains("[audio] bomb plays bomb", said);
		Assert.Contains("[vibrate]", said);
		Assert.Contains("[particles] Smoke plays", said);
		Assert.Equal("Player_1_Die", Get<tk2dSpriteAnimator>("Player_1").CurrentClip);
		Assert.False(Get<MachineStates>("Player_1").IsLive());
		// At death bar 1 drops to 0 and bar 2 rises to 1, the bomb object is removed with its tint
		// back to white, and the game-over panel has not moved yet.
		Assert.Equal(0, Get<UISlider>("Progress_Bar").sliderValue);
		Assert.Equal(1, Get<UISlider>("Progress_Bar2").sliderValue);
		Assert.Null(Find("Enemy"));
		Assert.Equal(new Color(1, 1, 1), bomb.color);
		Assert.Equal(panel, Y("Panel_GameOver"));
		Vector3 ground = At("Ground");
		said = Run("wait 1");
		Assert.Contains("[audio] soundPostMuerte plays soundPostMuerte", said);
		// The game-over panel reaches PositionPanel in the second after death. The ground stays
		// still, and the camera ends off x 0.
		Assert.Equal(Y("PositionPanel"), Y("Panel_GameOver"));
		Assert.Equal(ground, At("Ground"));
		Assert.NotEqual(0, At("Main Camera").x);
		Assert.Contains("[scene] 3 Level_2", Run("click RESET", "wait 0.02"));
		Run("click GO", "touch 960 300", "touch 1440 300", "wait 2.5", "lift");
		// This EXIT is named by its path because Panel_Pause has an EXIT too; the Menu load is the
		// first line printed.
		said = Run("click Panel_GameOver/EXIT");
		Assert.StartsWith("[scene] 1 Menu", said);
	}

	[Fact]
	public void FinishStopsTheLevelAndShowsTheQuizAndAnAd()
	{
		Open(4);
		// Scene 4 is played to its end, which comes between 4 and 6 s after these steps.
		Run("click GO", "touch 960 300", "touch 480 300", "wait 4");
		Assert.False(Get<MachineStates>("Player_2").IsFinish());
		string said = Run("wait 2");
		Assert.True(Get<MachineStates>("Player_2").IsFinish());
		Assert.Contains("[audio] MUSIC_LEVEL plays CuentaAtras", said);
		Assert.Contains("[audio] MUSIC_LEVEL stops", said);
		Assert.Contains("[particles] Particulas_Level_Pass plays", said);
		Assert.Contains("[ad] shows", said);
		Assert.Equal(Y("PositionPanel"), Y("Panel_Level_Pass"));
		float camera = Y("Main Camera");
		float ground = Y("Ground");
		Vector3 cube = At("Enemy_Cube");
		// After the finish, 3 more seconds move neither the camera, the ground nor Enemy_Cube, and
		// load no scene.
		Assert.DoesNotContain("[scene]", Run("lift", "wait 3"));
		Assert.Equal(camera, Y("Main Camera"));
		Assert.Equal(ground, Y("Ground"));
		Assert.Equal(cube, At("Enemy_Cube"));
	}

	[Fact]
	public void RightAnswerSwapsInTheCongratsAndSavesTheLevel()
	{
		Open(2);
		// LEVEL is reset after the load so the saved value can be read back below.
		PlayerPrefs.SetInt("LEVEL", 0);
		Run("click GO", "touch 960 300", "touch 480 300", "wait 6", "lift");
		string said = Run("click OPCION_3", "wait 0.1");
		Assert.Contains("[audio] buttonIncorrect plays buttonIncorrect", said);
		// A wrong answer plays the incorrect sound and sets the button's pressed colour to (255,
		// 0, 0), and the pass panel stays put.
		Assert.Equal(new Color(255, 0, 0), Get<UIButton>("OPCION_3").pressed);
		Assert.Equal(Y("PositionPanel"), Y("Panel_Level_Pass"));
		said = Run("click OPCION_1", "wait 0.1");
		// The right answer lifts the pass panel 22200 above PositionPanel and puts the congrats
		// panel there, and in scene 2 it stores LEVEL = 2.
		Assert.Equal(Y("PositionPanel") + 22200, Y("Panel_Level_Pass"));
		Assert.Equal(Y("PositionPanel"), Y("Panel_Congrats"));
		Assert.Contains("[audio] MUSIC_LEVEL stops", said);
		Assert.Contains("[particles] Particulas_Level_Pass stops", said);
		Assert.Contains("[audio] cartoonCantando plays cartoonCantando", said);
		Assert.Contains("[particles] Particulas_Congrats plays", said);
		Assert.Contains("[prefs] LEVEL = 2", said);
		// The cartoonCantando object is placed on the character.
		Assert.Equal(At("Player_2"), At("cartoonCantando"));
	}

	[Fact]
	public void EachLevelHasExactlyOneRightAnswer()
	{
		Dictionary<int, int> right = new Dictionary<int, int>();
		// This loop makes 40 scenes × 3 options = 120 loads. An option counts as right when
		// IsPanelPosition is true after its click, and a second right option in one scene fails at
		// once.
		for (int scene = 2; scene <= 41; scene++)
		{
			for (int option = 1; option <= 3; option++)
			{
				Open(scene);
				Run("click OPCION_" + option, "wait 0.02");
				if (Get<PanelLevelPass>("Panel_Level_Pass").IsPanelPosition())
				{
					Assert.False(right.ContainsKey(scene));
					right[scene] = option;
				}
			}
		}
		Assert.Equal(40, right.Count);
		Assert.Equal(1, right[2]);
		Assert.Equal(3, right[3]);
		Assert.Equal(2, right[4]);
	}

	[Fact]
	public void ContinueAndExitLeaveTheLevel()
	{
		Open(2);
		// From scene 2, CONTINUE stores TUTORIAL = 0 and loads scene 3. From there CONTINUE_OPTION
		// loads scene 4 and writes no prefs, because TUTORIAL is already 1.
		string said = Run("click CONTINUE");
		Assert.Contains("[prefs] TUTORIAL = 0", said);
		Assert.Contains("[scene] 3 Level_2", said);
		PlayerPrefs.SetInt("TUTORIAL", 1);
		said = Run("click CONTINUE_OPTION");
		Assert.DoesNotContain("[prefs]", said);
		Assert.Contains("[scene] 4 Level_3", said);
		said = Run("click Panel_Pause/EXIT");
		// The pause EXIT prints "EXIT" and scene 7's EXIT prints "Exit", each before the Menu
		// loads.
		Assert.StartsWith("EXIT" + Environment.NewLine + "[scene] 1 Menu", said);
		Open(7);
		said = Run("click EXIT");
		Assert.StartsWith("Exit" + Environment.NewLine + "[scene] 1 Menu", said);
	}

	[Fact]
	public void MoversWalkTheirPathsUntilTheCharacterDies()
	{
		Open(3);
		string[] movers = { "Enemy_Circle", "Enemy_Cube", "Enemy_Hexagon", "Enemy_Pentagono", "Enemy_Mov", "Enemy_Rectangle", "Enemy_Recto_Curva", "Enemy_Triangle" };
		Dictionary<string, List<Vector3>> visits = new Dictionary<string, List<Vector3>>();
		foreach (string mover in movers)
		{
			visits[mover] = new List<Vector3>();
		}
		// Records every mover's position on each of 600 frames; Visited then checks the listed
		// corners against those records.
		for (int frame = 0; frame < 600; frame++)
		{
			Engine.Frame();
			foreach (string mover in movers)
			{
				visits[mover].Add(At(mover));
			}
		}
		Visited(visits["Enemy_Circle"], -300, 3400, -300, 3633);
		Visited(visits["Enemy_Cube"], 204, 3600, 204, 4104, -300, 4104, -300, 3600);
		Visited(visits["Enemy_Hexagon"], -200, 4400, -100, 4200, -200, 4000, -400, 4000, -500, 4200, -400, 4400, -300, 4400);
		Visited(visits["Enemy_Pentagono"], 100, 4800, 200, 4600, 400, 4600, 500, 4800, 300, 5000);
		Visited(visits["Enemy_Mov"], 500, 5400, -300, 5400);
		Visited(visits["Enemy_Rectangle"], -400, 5800, -400, 5394, 300, 5394, 300, 5800);
		Visited(visits["Enemy_Recto_Curva"], -300, 6500, 0, 6200, 300, 6500, 600, 6200, -600, 6200);
		Visited(visits["Enemy_Triangle"], 205, 6800, -45, 7050, -300, 6800);
		Quaternion turned = Find("Pincho").transform.rotation;
		Run("wait 0.1");
		// Pincho keeps turning during the 0.1 s wait.
		Assert.NotEqual(turned, Find("Pincho").transform.rotation);

		Open(15);
		Vector3 start = At("Enemy_Recto_Curva");
		Run("wait 0.1");
		Vector3 step = At("Enemy_Recto_Curva") - start;
		Assert.Equal(step.x, step.y);
		// In scene 15, Enemy_Recto_Curva moves by the same amount on x and on y in 0.1 s, and that
		// amount is a multiple of 7 of at least 28.
		Assert.True(step.x >= 28 && step.x % 7 == 0);
		Open(3);
		Run("click GO", "touch 960 300", "touch 1440 300", "wait 2");
		Vector3 stopped = At("Enemy_Cube");
		Run("wait 0.5");
		// Enemy_Cube stops moving once the character has died in the 2 s wait.
		Assert.Equal(stopped, At("Enemy_Cube"));
	}

	/// <summary>
	/// The corners come in x, y pairs. Each one needs some sample within 6 units on both axes,
	/// which makes a square rather than a circle, and the message names the first corner missed.
	/// </summary>
	static void Visited(List<Vector3> path, params float[] corners)
	{
		for (int i = 0; i < corners.Length; i += 2)
		{
			Vector2 corner = new Vector2(corners[i], corners[i + 1]);
			Assert.True(path.Exists(p => System.Math.Abs(p.x - corner.x) <= 6 && System.Math.Abs(p.y - corner.y) <= 6), "no visit near " + corner.x + ", " + corner.y);
		}
	}

	[Fact]
	public void EnemiesTurnTowardTheCharacter()
	{
		Open(3);
		tk2dSprite bomb = Get<tk2dSprite>("Enemy");
		float pincho = At("Pincho_0").x;
		float chispa = At("Chispa_0").x;
		// Character 2 is steered right, to x 1440, so the enemies turn toward it.
		Run("click GO", "touch 960 300", "touch 1440 300", "wait 1.2");
		Assert.True(bomb.FlipX);
		Assert.Equal(new Color(0.97f, 0.55f, 0.55f, 1f), bomb.color);
		// Facing the character, the bomb flips and takes the tint (0.97, 0.55, 0.55), Pincho_0
		// shifts +0.2, Chispa_0 shifts −0.6 and only its left spark renders.
		Assert.Equal(pincho + 0.2f, At("Pincho_0").x, 3);
		Assert.Equal(chispa - 0.6f, At("Chispa_0").x, 3);
		Assert.True(Get<Renderer>("Chispa_0_izq").enabled);
		Assert.False(Get<Renderer>("Chispa_0_dere").enabled);
		// Steering left, to x 480, undoes the flip, the shifts and the spark within 0.4 s; 0.8 s
		// later the tint is back to white.
		Run("touch 480 300", "wait 0.4");
		Assert.False(bomb.FlipX);
		Assert.Equal(pincho, At("Pincho_0").x, 3);
		Assert.Equal(chispa, At("Chispa_0").x, 3);
		Assert.False(Get<Renderer>("Chispa_0_izq").enabled);
		Assert.True(Get<Renderer>("Chispa_0_dere").enabled);
		Run("wait 0.8");
		Assert.Equal(new Color(1, 1, 1), bomb.color);
	}

	[Fact]
	public void OnlyTheFourthCharacterRocks()
	{
		Open(3, 4);
		float low = 0;
		float high = 0;
		for (int frame = 0; frame < 120; frame++)
		{
			Engine.Frame();
			low = System.Math.Min(low, Find("Player_4").transform.rotation.z);
			high = System.Math.Max(high, Find("Player_4").transform.rotation.z);
		}
		// Over 120 frames, Player_4's rotation.z must pass both −0.045 and +0.045, while Player_2
		// stays at exactly 0.
		Assert.True(low < -0.045f && high > 0.045f);
		Open(3, 2);
		Run("wait 1");
		Assert.Equal(0, Find("Player_2").transform.rotation.z);
	}

	[Theory]
	[InlineData(11, "Level_Sound", 1)]
	[InlineData(12, "CancioSolsavanLevel", 0.5f)]
	[InlineData(22, "MusicLevel_3", 1)]
	[InlineData(31, "MusicLevel_2", 1)]
	public void LevelMusicDependsOnTheScene(int scene, string clip, float volume)
	{
		Open(scene);
		Assert.Contains("[audio] MUSIC_LEVEL plays " + clip, Run("click GO"));
		foreach (AudioSource source in Find("MUSIC_LEVEL").GetComponents<AudioSource>())
		{
			// The volume is checked only on MUSIC_LEVEL sources whose clip name matches the clip
			// that GO announced.
			if (source.clip.name == clip)
			{
				Assert.Equal(volume, source.volume);
			}
		}
	}
}
