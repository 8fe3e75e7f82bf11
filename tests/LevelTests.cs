using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class LevelTests : Play
{
	void Open(int scene, int player = 2)
	{
		PlayerPrefs.SetInt("PLAYERNUMBER", player);
		PlayerPrefs.SetInt("TUTORIAL", 1);
		Run("load " + scene);
	}

	static Vector3 At(string name)
	{
		return GameObject.Find(name).transform.position;
	}

	[Fact]
	public void PauseFreezesTimeAndTutorialGoesOnceDone()
	{
		Open(2);
		Run("wait 0.05");
		Assert.Null(Find("Anchor_TUTO"));
		Run("click GO", "pause");
		Assert.Equal(0, Time.timeScale);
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
		PlayerPrefs.SetInt("PLAYERNUMBER", 3);
		PlayerPrefs.SetInt("TUTORIAL", 0);
		Run("load 2");
		Assert.Equal(1000, Y("Panel_Ready"));
		Assert.True(Get<MeshRenderer>("Player_TUTO_3").enabled);
		Assert.False(Get<MeshRenderer>("Player_TUTO_1").enabled);
		Assert.Contains("not reachable", Run("wait 3.9", "click CONTINUE_TUTO_1"));
		Run("wait 0.2", "click CONTINUE_TUTO_1");
		Assert.Equal(Y("Panel_TUTO_1") - 5000, Y("Panel_TUTO_2"));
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
		Run("touch 480 300", "wait 0.5", "lift");
		Assert.Equal(ground, At("Ground"));
		Assert.Equal(-979, Y("Main Camera"));
		Assert.Null(Find("Touch_1"));
		Assert.Contains("[audio] MUSIC_LEVEL plays Level_Sound", Run("click GO"));
		Assert.Equal(ready.y + 1000, Y("Panel_Ready"));
		Assert.NotNull(Find("Touch_1"));
		Assert.NotNull(Find("Touch_2"));
	}

	[Fact]
	public void DraggingLeadsTheCharacterAndScrollsTheLevel()
	{
		Open(5);
		Assert.Null(Find("Player_1"));
		Assert.Null(Find("Player_3"));
		Run("click GO", "touch 960 540");
		float camera = Y("Main Camera");
		float ground = Y("Ground");
		Vector3 player = At("Player_2");
		Run("wait 0.5");
		Assert.Equal(camera + 12 * 30, Y("Main Camera"), 1);
		Assert.Equal(ground - 6 * 30, Y("Ground"), 1);
		Assert.True(At("Player_2").y > player.y);
		Assert.InRange(Y("Main Camera") + 250 - Y("Player_2"), 0, 120);
		Assert.Equal(Y("Player_2"), Y("Estrellitas"));
		Assert.Contains("[particles] Estrellitas plays", Run("lift"));
		Assert.True(Find("Plane_Danger").activeSelf);
		Assert.True(Find("Touch_Advert").activeSelf);
		camera = Y("Main Camera");
		Assert.DoesNotContain("[scene]", Run("wait 1.9"));
		Assert.Equal(camera, Y("Main Camera"));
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
		Assert.Equal(size, Get<Camera>("Main Camera").orthographicSize);
	}

	[Fact]
	public void HealthyFoodShrinksAndJunkFoodGrows()
	{
		Open(3);
		Run("click GO", "touch 480 300");
		string said = Run("wait 1");
		Assert.Null(Find("ComidaSana"));
		Assert.Contains("[audio] eatFruit plays eatFruit", said);
		Assert.Equal(0.65f, Get<UISlider>("Progress_Bar2").sliderValue, 3);
		Assert.Equal(0.5f, Get<UISlider>("Progress_Bar").sliderValue, 3);
		Assert.Equal(0.65f, Get<tk2dSprite>("Player_2").scale.x, 3);
		said = Run("wait 0.5");
		Assert.Equal(0.35f, Get<UISlider>("Progress_Bar").sliderValue, 3);
		Assert.Contains("[audio] MUSIC_LEVEL plays Sonido_Player_2", said);

		Open(3, 4);
		Run("click GO", "touch 1440 300");
		said = Run("wait 1.5");
		Assert.Null(Find("ComidaBasura"));
		Assert.Contains("[audio] pedo plays pedo", said);
		Assert.Contains("[particles] Pedo plays", said);
		Assert.Contains("plays SonidoComidaBasuraDespuesPedo", said);
		Assert.Equal(0.75f, Get<tk2dSprite>("Player_4").scale.x, 3);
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
		Assert.Equal(scale, Get<tk2dSprite>("Player_2").scale.x, 3);
		Assert.Equal(scale == 0.7f ? 0.5f : 1, Get<UISlider>("Progress_Bar").sliderValue, 3);
		Run("click GO", "touch 480 300", "wait 1.5");
		Assert.Equal(scale - 0.05f, Get<tk2dSprite>("Player_2").scale.x, 3);
	}

	[Fact]
	public void BombKillsAndGameOverOffersResetAndExit()
	{
		Open(3, 1);
		float panel = Y("Panel_GameOver");
		Run("click GO", "touch 1440 300");
		string said = Run("wait 2");
		Assert.Contains("[audio] bomb plays bomb", said);
		Assert.Contains("[vibrate]", said);
		Assert.Contains("[particles] Smoke plays", said);
		Assert.Equal("Player_1_Die", Get<tk2dSpriteAnimator>("Player_1").CurrentClip);
		Assert.False(Get<MachineStates>("Player_1").IsLive());
		Assert.Equal(0, Get<UISlider>("Progress_Bar").sliderValue);
		Assert.Equal(1, Get<UISlider>("Progress_Bar2").sliderValue);
		Assert.Null(Find("Enemy"));
		Assert.Equal(panel, Y("Panel_GameOver"));
		Vector3 ground = At("Ground");
		said = Run("wait 1");
		Assert.Contains("[audio] soundPostMuerte plays soundPostMuerte", said);
		Assert.Equal(Y("PositionPanel"), Y("Panel_GameOver"));
		Assert.Equal(ground, At("Ground"));
		Assert.NotEqual(0, At("Main Camera").x);
		Assert.Contains("[scene] 3 Level_2", Run("click RESET", "wait 0.02"));
		Run("click GO", "touch 1440 300", "wait 2.5", "lift");
		Assert.Contains("[scene] 1 Menu", Run("click EXIT", "wait 0.02"));
	}

	[Fact]
	public void FinishStopsTheLevelAndShowsTheQuizAndAnAd()
	{
		Open(4);
		Run("click GO", "touch 480 300", "wait 4");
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
		Assert.DoesNotContain("[scene]", Run("lift", "wait 3"));
		Assert.Equal(camera, Y("Main Camera"));
		Assert.Equal(ground, Y("Ground"));
	}
}
