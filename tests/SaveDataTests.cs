/*
 * Checks that a saved level and player choice read back within range, and that progress kept in a
 * prefs file survives a fresh start of the game.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class SaveDataTests : Play
{
	[Fact]
	public void ChoiceAndLevelReadBackWithinRange()
	{
		GuardarDatos datos = Get<GuardarDatos>("GuardarDatos");
		PlayerPrefs.SetInt("LEVEL", 0);
		Assert.Equal(1, datos.CargaDatosLevel());
		datos.GuardaDatosLevel(5);
		datos.GuardaDatosLevel(3);
		// Saving 3 after 5 still reads back 5, so a lower level does not replace a higher one.
		Assert.Equal(5, datos.CargaDatosLevel());
		datos.GuardaPlayer(3);
		Assert.Equal(3, datos.CargaSelectPlayer());
		datos.GuardaPlayer(7);
		// Both 7 and 0 read back as 1, while 3 was kept.
		Assert.Equal(1, datos.CargaSelectPlayer());
		datos.GuardaPlayer(0);
		Assert.Equal(1, datos.CargaSelectPlayer());
	}

	string StartAnewAndContinue(string file)
	{
		Engine.KeepPrefsIn(file);
		Program.Start();
		return Run("click YES", "wait 0.1", "click CONTINUE", "click Player_1", "wait 2.1");
	}

	[Fact]
	public void SavedProgressIsThereWhenTheGameStartsAnew()
	{
		string file = Path.Combine(Path.GetTempPath(), "playerprefs-test.txt");
		File.Delete(file);
		try
		{
			Assert.Contains("[scene] 2 Level_1", StartAnewAndContinue(file));
			Run("wait 4", "click CONTINUE_TUTO_1", "click CONTINUE_TUTO_2", "click GO", "touch 960 300", "touch 480 300", "wait 6", "lift");
			Assert.Contains("[prefs] LEVEL = 2", Run("click OPCION_1"));
			Assert.Contains("[scene] 3 Level_2", StartAnewAndContinue(file));
			// Once the file is gone, the saved progress is lost and a fresh start opens Level_1
			// again.
			File.Delete(file);
			Assert.Contains("[scene] 2 Level_1", StartAnewAndContinue(file));
		}
		finally
		{
			Engine.KeepPrefsIn(null);
			File.Delete(file);
		}
	}
}
