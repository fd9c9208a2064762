/// <summary>
/// Tabs of the currency shop: the package offers, then the products of the currency stores (the
/// store of each product is its ProductData.store_ID). Other screens open tab 2 for cash and tab 3
/// for gold.
/// </summary>
public enum ShopGoodGroup
{
    kPackage = 0,
    kStamina = 1,
    kCash = 2,
    kGold = 3,
    kCharacterGold = kGold,
    kCharacterCash = kCash,
}
