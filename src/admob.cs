/// <summary>
/// Four-byte-sized enumerations of ad targeting and layout options; members take consecutive values
/// from zero in the order listed.
/// </summary>
public enum AdGender : int
{
	UNKNOWN, MALE, FEMALE
}
public enum AdHorizontalPosition : int
{
	CENTER_HORIZONTAL, LEFT, RIGHT
}
public enum AdMockupStyle : int
{
	DARK, LIGHT
}
public enum AdMonth : int
{
	JANUARY, FEBRUARY, MARCH, APRIL, MAY, JUNE, JULY, AUGUST, SEPTEMBER, OCTOBER, NOVEMBER, DECEMBER
}
public enum AdOrientation : int
{
	HORIZONTAL, VERTICAL
}
public enum AdSize : int
{
	/// <summary>
	/// SMART_BANNER is 4, the highest value.
	/// </summary>
	BANNER, IAB_MRECT, IAB_BANNER, IAB_LEADERBOARD, SMART_BANNER
}
public enum AdVerticalPosition : int
{
	CENTER_VERTICAL, TOP, BOTTOM
}
