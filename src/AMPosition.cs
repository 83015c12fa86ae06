/// <summary>
/// Where TsAdsManager puts the AdMob banner: it compares the name to "Top"; any other value puts
/// the banner at the bottom.
/// </summary>
public enum AMPosition
{
	Top,
	Bottom
}
