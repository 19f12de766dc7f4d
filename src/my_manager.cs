using UnityEngine;

/// <summary>
/// Static holder for the slime chosen in the colour scene, kept across scene loads for the final
/// scene; null until setslime is called.
/// </summary>
public class my_manager : MonoBehaviour {

	public static string slime;


	public static void setslime(string slime_type)
	{
		slime=slime_type;
	}

	public static string getslime()
	{
		return slime;
	}
}
