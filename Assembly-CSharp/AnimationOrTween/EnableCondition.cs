namespace AnimationOrTween
{
	/// <summary>
	/// How to handle a deactivated game object when the animation is about to play.
	/// </summary>

	public enum EnableCondition
	{
		/// <summary>
		/// Decides whether an inactive object is activated before playing.
		/// </summary>
		DoNothing = 0,
		EnableThenPlay = 1,
	}
}
