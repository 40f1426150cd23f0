namespace DorroRo.Domain
{
/// <summary>
/// Taux TVA applicable
/// </summary>
public enum VatRate
{
	/// <summary>
	/// Null JSON value. Numbers do not follow the size of the rate: HIGH is 3.
	/// </summary>
	VATRATE_JNULL = -1, //NULL JSON
    VATRATE_NORMAL = 0,
    VATRATE_REDUCED = 1,
    VATRATE_SUPER_REDUCED = 2,
    VATRATE_HIGH = 3,
}
}
