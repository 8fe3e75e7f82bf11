/*
 * Tests the main menu scene. The constructor stores LEVEL 0 and loads scene 1, and because xUnit
 * makes a new instance for each test, every test starts from that fresh menu. Tests then click,
 * touch and wait, and read panel heights, scales, labels and the printed lines. Panels show at
 * height -0.02 and are parked at 2.5 when hidden.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	public MenuTests()
	{
		PlayerPrefs.SetInt("LEVEL", 0);
		Run("load 1");
	}

	[Fact]
	public void MenuButtonsSwapPanelsAndCloudsDrift()
	{
		float menu = Y("Panel_Menu");
		float cloud = Find("Cielo_Mov_3").transform.position.x;
		Run("wait 0.02");
		// Cloud 3 moves left in the first 0.02 s, yet after 2 s more it sits 2.5 to 3.2 right of
		// where it started.
		Assert.True(Find("Cielo_Mov_3").transform.position.x < cloud);
		PlayerPrefs.SetInt("TUTORIAL", 1);
		// START clears TUTORIAL to 0 and hides the menu.
		Assert.Contains("[prefs] TUTORIAL = 0", Run("click START"));
		Assert.Equal(2.5f, Y("Panel_Menu"));
		Assert.Equal(new Vector3(0, 0, 0), Find("Panel_SelectPlayer").transform.position);
		Run("click BACK_2", "click SELECT LEVEL");
		Assert.Equal(-0.02f, Y("Panel_Menu_SelectLevel"));
		Run("click NEXT");
		Assert.Equal(-0.02f, Y("Panel_Menu_SelectLevel_2"));
		Assert.Equal(2.5f, Y("Panel_Menu_SelectLevel"));
		Run("click BACK_SelectLevel_2");
		Assert.Equal(-0.02f, Y("Panel_Menu_SelectLevel"));
		Assert.Equal(2.5f, Y("Panel_Menu_SelectLevel_2"));
		Run("click BACK");
		Assert.Equal(menu, Y("Panel_Menu"));
		Assert.Equal(2.5f, Y("Panel_Menu_SelectLevel"));
		Run("wait 2");
		Assert.InRange(Find("Cielo_Mov_3").transform.position.x, cloud + 2.5f, cloud + 3.2f);
		Assert.True(Find("Cielo_Mov_1").transform.position.x > 0);
		Assert.True(Find("Cielo_Mov_2").transform.position.x > 0);
	}

	[Fact]
	public void ChosenCharacterIsSavedVoicedAndStartsANewGame()
	{
		// LEVEL is changed after the load without a reload, and START still begins a new game at
		// scene 2.
		PlayerPrefs.SetInt("LEVEL", 10);
		string said = Run("click START", "click Player_2");
		Assert.True(Get<UIPanel>("Panel_Cargando").enabled);
		Assert.Contains("[prefs] PLAYERNUMBER = 2", said);
		Assert.Contains("[audio] yehaAudio plays yehaAudio", said);
		// The chosen character's scene loads between 1.9 and 2.1 s after the click.
		Assert.DoesNotContain("[scene]", Run("wait 1.9"));
		said = Run("wait 0.2");
		Assert.Contains("[audio] audioMenu stops", said);
		Assert.Contains("[scene] 2 Level_1", said);
	}

	[Theory]
	[InlineData(1, "Player_1", "sonidoPersonaje_1", 2)]
	[InlineData(10, "Player_3", "sonidoPersonaje_3", 11)]
	[InlineData(45, "Player_4", "sonidoPersonaje_4", 41)]
	public void ContinueLoadsTheLevelAfterTheSavedOne(int saved, string player, string sound, int scene)
	{
		// CONTINUE reads the LEVEL stored here without a reload. A saved 1 leads to scene 2 and a
		// saved 10 to scene 11, while 45 stops at scene 41.
		PlayerPrefs.SetInt("LEVEL", saved);
		Run("click CONTINUE");
		Assert.Contains("[audio] " + sound + " plays", Run("click " + player));
		Assert.Contains("[scene] " + scene + " ", Run("wait 2.1"));
	}

	[Fact]
	public void BackFromCharacterSelectRestoresTheMenu()
	{
		float menu = Y("Panel_Menu");
		Run("click CONTINUE", "click BACK_2");
		// BACK_2 parks the character panel at 2.5 and brings the menu back to its starting height.
		Assert.Equal(2.5f, Y("Panel_SelectPlayer"));
		Assert.Equal(menu, Y("Panel_Menu"));
	}

	[Fact]
	public void LockedLevelsAreUnreachableAndOpenOnesLoadAfterFiveSeconds()
	{
		// The reload is needed because the padlocks are set at load. With LEVEL 3, Candado_2 and
		// Candado_3 are gone and Candado_4 remains.
		PlayerPrefs.SetInt("LEVEL", 3);
		Run("load 1");
		Assert.Null(Find("Candado_2"));
		Assert.Null(Find("Candado_3"));
		Assert.NotNull(Find("Candado_4"));
		Assert.Equal("[click] Level_4 not reachable\n", Run("click Level_4"));
		Assert.Contains("[audio] audioMenu stops", Run("click Level_3"));
		Assert.True(Get<UIPanel>("Panel_Cargando").enabled);
		// An open level loads between 4.9 and 5.1 s after its click.
		Assert.DoesNotContain("[scene]", Run("wait 4.9"));
		Assert.Contains("[scene] 4 Level_3", Run("wait 0.2"));
	}

	[Fact]
	public void CreditsSwapWithTheMenu()
	{
		Run("click CREDITS");
		Assert.Equal(new Vector3(0, -0.02f, 0), Find("Panel_Creditos").transform.position);
		Assert.Equal(2.5f, Y("Panel_Menu"));
		Run("click BACK_3");
		Assert.Equal(2.5f, Y("Panel_Creditos"));
		Assert.Equal(-0.02f, Y("Panel_Menu"));
	}

	[Fact]
	public void ParentalGateAsksAMultiplicationWithTheProductInTheNamedSlot()
	{
		float gate = Y("Panel_ParentalGate");
		Run("click RESTORE_PURCHASE");
		ParentalGate parentalGate = Get<ParentalGate>("Panel_ParentalGate");
		Assert.Equal("RESTORE_PURCHASE", parentalGate.TypeButton());
		// The gate comes down by 10 and the menu is parked. TypeButton remembers which button
		// opened the gate, and the next opener replaces it.
		Assert.Equal(gate - 10, Y("Panel_ParentalGate"));
		Assert.Equal(2.5f, Y("Panel_Menu"));
		Run("click NOT_ADS");
		Assert.Equal("NOT_ADS", parentalGate.TypeButton());
		for (int i = 0; i < 50; i++)
		{
			parentalGate.NumeroAleatorio_Resultado();
			int a = int.Parse(Get<UILabel>("MULTIPLICACION_1").text);
			int b = int.Parse(Get<UILabel>("MULTIPLICACION_2").text);
			Assert.InRange(a, 1, 8);
			Assert.InRange(b, 1, 8);
			int[] answers = new int[3];
			for (int slot = 1; slot <= 3; slot++)
			{
				answers[slot - 1] = int.Parse(Get<UILabel>("Respuesta" + slot + "_Label").text);
			}
			Assert.Equal(a * b, answers[parentalGate.CorrectButton() - 1]);
			System.Array.Sort(answers);
			// Both factors are 1 to 8, and the product sits in the slot CorrectButton names. The
			// wrong answers are product + min and product + max, such as 3 × 5 giving 15, 18 and
			// 20. Equal factors use product + a − 1 and product + a instead so the answers stay
			// distinct, such as 4 × 4 giving 16, 19 and 20.
			Assert.Equal(a == b ? new[] { a * b, a * b + a - 1, a * b + a } : new[] { a * b, a * b + System.Math.Min(a, b), a * b + System.Math.Max(a, b) }, answers);
		}
	}

	[Theory]
	[InlineData(1920, 1080, 1 / 1.05f, 0.9f, 1f)]
	[InlineData(1440, 960, 1 / 1.2f, 0.9f, 1 / 1.2f)]
	[InlineData(1024, 768, 1 / 1.35f, 0.85f, 1 / 1.31f)]
	public void ScreenShapeShrinksTheMenuPanels(int width, int height, float levels, float animation, float credits)
	{
		Screen.width = width;
		Screen.height = height;
		Run("load 1");
		// At 1920×1080 the level panels shrink to 1/1.05 and the animation to 0.9. At 1024×768
		// they shrink to 1/1.35 and 0.85. Credits use their own factor, checked again in scene 42.
		Assert.Equal(levels, Find("Panel_Menu_SelectLevel").transform.localScale.x, 3);
		Assert.Equal(levels, Find("Panel_Menu_SelectLevel_2").transform.localScale.y, 3);
		Assert.Equal(animation, Find("AnimationMenu").transform.localScale.x, 3);
		Assert.Equal(credits, Find("Panel_Creditos").transform.localScale.x, 3);
		Run("load 42");
		Assert.Equal(credits, Find("Panel_Creditos").transform.localScale.x, 3);
	}

	[Fact]
	public void AdsTestButtonShowsATestAd()
	{
		Assert.Contains("[gui] Show Ad", Output);
		// GUI.Button only answers touches in the Ended phase, and it measures height from the top.
		// On a 1080-high screen, a touch at y 1050 is 30 from the top; x 200, or a height of 500,
		// misses the button, while x 50 hits it.
		Assert.DoesNotContain("[ad]", Run("touch 200 1050", "lift", "touch 50 500", "lift"));
		string said = Run("touch 50 1050", "lift");
		Assert.Contains("[ad] shows (test mode)", said);
		Assert.Contains("Finished", said);
	}
}
