/*
 * Enums naming event triggers, play directions and enable or disable conditions for animations and
 * tweens.
 */
namespace AnimationOrTween
{
	public enum Trigger
	{
		OnClick,OnHover,OnPress,OnHoverTrue,OnHoverFalse,OnPressTrue,OnPressFalse,OnActivate,OnActivateTrue,OnActivateFalse,OnDoubleClick,OnSelect,OnSelectTrue,OnSelectFalse
	}

	public enum Direction
	{
		/// <summary>
		/// Values are -1, 0 and 1.
		/// </summary>
		Reverse=-1,Toggle,Forward
	}

	public enum EnableCondition
	{
		DoNothing,EnableThenPlay
	}

	public enum DisableCondition
	{
		DisableAfterReverse=-1,DoNotDisable,DisableAfterForward
	}
}
