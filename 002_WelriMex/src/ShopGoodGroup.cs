/// <summary>
/// Tabs of the currency shop.
/// </summary>
public enum ShopGoodGroup
{
    kCharacterGold = 0,
    kCharacterCash = 1,
}
