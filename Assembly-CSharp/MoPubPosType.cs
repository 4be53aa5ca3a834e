/// <summary>
/// Five placement modes, numbered 0 to 4: Min, Center, Max, following a GameObject's position, or
/// Custom.
/// </summary>
public enum MoPubPosType
{
	Min = 0,
	Center,
	Max,
	FollowGameObjectPos,
	Custom
}
