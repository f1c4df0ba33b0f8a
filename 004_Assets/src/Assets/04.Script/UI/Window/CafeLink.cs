/// <summary>
/// An enum with a single member, Adventure, fixed at the value 8.
/// </summary>
public enum CafeLink
{
	Adventure = 8,
}
