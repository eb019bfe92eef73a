using UnityEngine;

namespace AnimationOrTween
{
	/// <summary>
	/// Animation or Tween event type.
	/// </summary>

	public enum Trigger
	{
		/// <summary>
		/// Unity stores enum fields as integers, so reordering or inserting entries changes saved
		/// triggers.
		/// </summary>
		OnClick,
		OnHover,
		OnPress,
		OnHoverTrue,
		OnHoverFalse,
		OnPressTrue,
		OnPressFalse,
		OnActivate,
		OnActivateTrue,
		OnActivateFalse,
		OnDoubleClick,
		OnSelect,
		OnSelectTrue,
		OnSelectFalse,
	}

	/// <summary>
	/// Direction animation is currently playing.
	/// </summary>

	public enum Direction
	{
		/// <summary>
		/// Explicit values. DisableCondition reuses -1 and 1, pairing DisableAfterReverse with
		/// Reverse and DisableAfterForward with Forward.
		/// </summary>
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}

	/// <summary>
	/// What to do if the animation component is disabled when Play() function is called.
	/// </summary>

	public enum EnableCondition
	{
		/// <summary>
		/// Explicit values; DoNothing is the default of a new field.
		/// </summary>
		DoNothing = 0,
		EnableThenPlay = 1,
		IgnoreDisabledState = 2,
	}

	/// <summary>
	/// What to do with the disabled condition after the animation finishes.
	/// </summary>

	public enum DisableCondition
	{
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}
}
