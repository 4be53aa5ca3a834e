/// <summary>
/// Three placement choices, numbered 0 to 2: a banner at the bottom, a banner at the top, or full
/// screen.
/// </summary>
public enum FlurryAdSize
{
	BannerBottom = 0,
	BannerTop,
	FullScreen
}
