namespace AnimationOrTween
{
	/// <summary>
	/// The condition to check for when determining whether a game object should be disabled when a tween disables it.
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// Sign matches the direction after which the object is disabled.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}
}
