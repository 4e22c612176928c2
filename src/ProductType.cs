/// <summary>
/// Product type.
/// </summary>
public enum ProductType
{
	/// <summary>
	/// Consumable is 0, so an unset field reads as Consumable.
	/// </summary>
	Consumable = 0,
	NonConsumable = 1
}
