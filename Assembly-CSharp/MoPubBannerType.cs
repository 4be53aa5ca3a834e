/// <summary>
/// Four banner sizes, numbered 0 to 3, each named by its two pixel dimensions.
/// </summary>
public enum MoPubBannerType
{
	Size320x50 = 0,
	Size300x250,
	Size728x90,
	Size160x600
}
