/// <summary>
/// Kit item slots, from jersey top to shoes; IT_MAX ends the list and equals the slot count, 4.
/// </summary>
public enum INVENTORY_TYPE
{
	IT_JERSEY_TOP,
	IT_JERSEY_BOTTOM,
	IT_SOCKS,
	IT_SHOES,
	IT_MAX
}
