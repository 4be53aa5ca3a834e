/// <summary>
/// Eight screen anchor positions, numbered 0 to 7, with Custom as the last value.
/// </summary>
public enum MoPubAdPosition
{
	TopLeft = 0,
	TopCenter,
	TopRight,
	Centered,
	BottomLeft,
	BottomCenter,
	BottomRight,
	Custom
}
