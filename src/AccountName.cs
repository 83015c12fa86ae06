/// <summary>
/// The publisher accounts whose store search TsAdsManager.LoadMoreFun opens, by name.
/// </summary>
public enum AccountName
{
	JalvaNex,
	DorralorStudio,
	BrameFen,
	TalriZa,
	BrataLio,
	SelvaLin,
	RenbeBex
}
