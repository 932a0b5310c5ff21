/*
 * Shared NGUI enums that tell animation and tween components which way to play, when to disable
 * the object afterwards, what to do if it is already playing, and which input event starts them.
 */
namespace AnimationOrTween
{
	/// <summary>
	/// Where the animation is when it becomes enabled.
	/// </summary>

	public enum Direction
	{
		Reverse	= -1,
		Toggle	=  0,
		Forward =  1,
	}

	/// <summary>
	/// What to do when the animation finished.
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// These values mirror Direction's -1, 0 and 1.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}

	/// <summary>
	/// What to do with the animation if it happens to be playing while we try to enable it.
	/// </summary>

	public enum EnableCondition
	{
		DoNothing = 0,
		EnableThenPlay = 1,
	}

	/// <summary>
	/// Values are explicit because Unity serializes enum fields as integers, so renumbering would
	/// change settings already saved in scenes.
	/// </summary>
	public enum Trigger
	{
		OnClick = 0,
		OnHover = 1,
		OnPress = 2,
		OnHoverTrue = 3,
		OnHoverFalse = 4,
		OnPressTrue = 5,
		OnPressFalse = 6,
		OnActivate = 7,
		OnActivateTrue = 8,
		OnActivateFalse = 9,
		OnDoubleClick = 10,
		OnSelect = 11,
		OnSelectTrue = 12,
		OnSelectFalse = 13,
	}
}
