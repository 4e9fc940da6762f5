/// <summary>
/// What the game keeps between levels: the level being played and the first weapon, which the game sets.
/// </summary>
public class game_data
{
	public static game_data Instance = new game_data();
	public int level_no;
	public int ist_weapon_no;

	public int get_ist_weapon_no()
	{
		return ist_weapon_no;
	}
}
