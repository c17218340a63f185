/*
 * Static game state shared by every script through `saveme` for the life of the process. It holds
 * volumes, level counts and progress; the `save` component has no members.
 */
using UnityEngine;

public class save : MonoBehaviour {
}
public static class saveme 
{
	public static float volume_sound = 1.0f;
	public static int monets = 0;
	public static int count_levels = 4; //amount of levels
    public static int current_level = 0; //start
    public static int save_level = 0; //need for save
    public static int open_levels = 0;
    public static float volume_fx = 0;
    public static int first_launch = 0;
}
