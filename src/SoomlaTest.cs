using Soomla.Store;

/// <summary>
/// The store's assets: one good for each of SoomlaFoo's purchaseIDs, in their order, so goods[0]
/// is the ad removal that newmenu's Remove Ads buys.
/// </summary>
public class SoomlaTest : IStoreAssets
{
	public SoomlaTest(string[] purchaseIDs)
	{
		SoomlaTest.goods = new PurchasableVirtualItem[purchaseIDs.Length];
		for (int i = 0; i < purchaseIDs.Length; i++)
		{
			SoomlaTest.goods[i] = new PurchasableVirtualItem(purchaseIDs[i]);
		}
	}

	public PurchasableVirtualItem[] GetGoods()
	{
		return SoomlaTest.goods;
	}

	public static PurchasableVirtualItem[] goods;
}
