/*
 * Drives the opening scene with Play's scripted waits and clicks. Each test checks what should
 * happen by looking at which objects exist, where the panels sit and which language MyLanguage
 * holds. The three tests cover the splash, the language buttons and the YES button.
 */
using UnityEngine;
using Xunit;

public class HelloTests : Play
{
	[Fact]
	public void SplashShowsLogoThenWelcomeThenLanguagePanel()
	{
		float language = Y("Panel_Language");
		Run("wait 5.9");
		// The logo is still there at 5.9 s and gone by 6.1 s.
		Assert.NotNull(Find("LOGO"));
		Run("wait 0.2");
		Assert.Null(Find("LOGO"));
		Assert.True(Get<Animation>("AnimacionRotulo").isPlaying);
		Run("wait 16.8");
		Assert.NotNull(Find("Panel__Anim_Inicial"));
		Run("wait 0.2");
		Assert.Null(Find("Panel__Anim_Inicial"));
		// Once the intro panel goes, which happens between 22.7 and 22.9 s, the language panel
		// ends 8 × 0.38 = 3.04 below where it started.
		Assert.Equal(language - 8 * 0.38f, Y("Panel_Language"), 3);
	}

	[Fact]
	public void NoAndLanguageButtonsMovePanelsBothWaysAndSetLanguage()
	{
		float language = Y("Panel_Language");
		float yes = Y("YES");
		float label = Y("Language");
		Run("click NO");
		// NO lowers the language panel by 5 and raises YES and the Language label by 2.5 each; a
		// language click then puts them back.
		Assert.Equal(language - 5, Y("Panel_Language"), 3);
		Assert.Equal(yes + 2.5f, Y("YES"), 3);
		Assert.Equal(label + 2.5f, Y("Language"), 3);
		Run("click ESPAÑOL");
		Assert.Equal("Espayol", Get<Localization>("MyLanguage").currentLanguage);
		Assert.Equal(language, Y("Panel_Language"), 3);
		Assert.Equal(yes, Y("YES"), 3);
		// After these three clicks the language is Frances, not the last one clicked, and the
		// panel sits 15 above its start.
		Run("click FRANCES", "click ALEMAN", "click JAPONES");
		Assert.Equal("Frances", Get<Localization>("MyLanguage").currentLanguage);
		Assert.Equal(language + 15, Y("Panel_Language"), 3);
		Run("click PORTUGUES", "click ENGLISH");
		Assert.Equal("English", Get<Localization>("MyLanguage").currentLanguage);
	}

	[Fact]
	public void YesOpensTheMenu()
	{
		// One 0.02 s wait after YES is enough for scene 1 to load.
		Assert.Contains("[scene] 1 Menu", Run("click YES", "wait 0.02"));
		Assert.NotNull(Find("START"));
	}
}
