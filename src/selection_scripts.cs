/*
 * Holds one static string that outlives scene loads, read and written through settype1 and
 * gettype1.
 */
using UnityEngine;

public class selection_scripts : MonoBehaviour {

	public static string type1;


	public static void settype1(string type_1)
	{
		type1=type_1;
	}

	public static string gettype1()
	{
		return type1;
	}
}
