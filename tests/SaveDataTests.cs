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
		Assert.Equal(5, datos.CargaDatosLevel());
		datos.GuardaPlayer(3);
		Assert.Equal(3, datos.CargaSelectPlayer());
		datos.GuardaPlayer(7);
		Assert.Equal(1, datos.CargaSelectPlayer());
		datos.GuardaPlayer(0);
		Assert.Equal(1, datos.CargaSelectPlayer());
	}
}
