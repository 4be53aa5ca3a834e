namespace AnimationOrTween
{
	/// <summary>
	/// Tween direction -- either forward (from beginning to end), or reverse (from end to beginning).
	/// </summary>

	public enum Direction
	{
		/// <summary>
		/// Sign gives direction; zero means flip the current one.
		/// </summary>
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}
}
