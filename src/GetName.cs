using UnityEngine;

/// <summary>
/// Put on clickable objects; records the last clicked object's name in a static shared by all
/// instances and scenes.
/// </summary>
public class GetName : MonoBehaviour {

	public static string clickedCardName;
	// Use this for initialization
	void Start () 
	{
			
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	void OnMouseDown()
	{ 
		// Overwritten on every click; holds null until the first click.
		clickedCardName = gameObject.transform.name;
		print (clickedCardName + "-");
	
		
	}
}
