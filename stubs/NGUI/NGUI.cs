// Stand-in for the NGUI widgets the game reads and writes (UIPanel, UISlider, UIButton, UILabel,
// Localization): components that keep their value; nothing is drawn.
using UnityEngine;

public class UIPanel : MonoBehaviour
{
}

public class UISlider : MonoBehaviour
{
	float value;

	public float sliderValue
	{
		get { return value; }
		set { this.value = Mathf.Clamp01(value); }
	}
}

public class UIButton : MonoBehaviour
{
	public Color pressed;
}

public class UILabel : MonoBehaviour
{
	public string text;
}

public class Localization : MonoBehaviour
{
	public string currentLanguage;
}
