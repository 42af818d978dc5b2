/*
 * Menu callbacks: play loads the next scene by build index, while rate and policy open external
 * web pages.
 */
using UnityEngine;

public class main_menu : MonoBehaviour
{
	
	
	void Start ()
	{
	
	
	}
	void play ()
	{

		 Application.LoadLevel (Application.loadedLevel+1);
	}
	void rate ()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.examplegames.candy.shop.sweet.candy.maker.cooking.game");

	}
	void policy ()
	{
		Application.OpenURL ("http://privacy.example/privacy-policy.html#");
	}

	void Update ()
	{
	
	}
}
