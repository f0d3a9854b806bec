/// <summary>
/// Two data kinds, team data and inventory.
/// </summary>
public enum DATA_TYPE
{
	DT_TEAM_DATA,
	DT_INVENTORY
}
