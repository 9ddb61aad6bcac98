/// <summary>
/// Where TsAdsManager places the AdMob banner.
/// </summary>
public enum AMPosition
{
	Top,
	Bottom
}

/// <summary>
/// The publisher account whose store page TsAdsManager.LoadMoreFun opens.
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

/// <summary>
/// Game2D asks AdMob for child-directed ads.
/// </summary>
public enum GameType
{
	Game2D,
	Game3D
}
