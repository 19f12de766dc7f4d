/*
 * Drives a pause menu whose buttons slide out from the PauseBtn object and back into it with
 * DOTween. pause plays the click sound, spreads the buttons to fixed local offsets, enables the
 * colliders of PauseBtn's children and asks DMAD for an interstitial. close disables those
 * colliders and tweens the buttons back to PauseBtn's world position. The navigation and rate
 * handlers play the sound, then start a coroutine that waits 0.5 s, the same length as the tweens,
 * before loading a scene or opening a link.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
/// <summary>
/// Buttons are looked up by name on every call, so the scene must contain objects named rate, back,
/// home, restart, close, fb, PauseBtn and click, the press sound.
/// </summary>
public class Pause_Menu_New : MonoBehaviour
{
	/// <summary>
	/// When true, home and fb move to negative X offsets; when false they move to positive ones.
	/// The Y-moving buttons use the same targets in both cases.
	/// </summary>
	public bool Right;
	void Start()
	{

	}
	public void close()
	{
		// Every child of PauseBtn must carry a BoxCollider, or GetComponent returns null and this
		// line throws. Disabling them keeps the collapsed buttons from taking clicks.
		for (int i = 0; i < GameObject.Find("PauseBtn").transform.childCount; i++)
		{
			GameObject.Find("PauseBtn").transform.GetChild(i).GetComponent<BoxCollider>().enabled = false;
		}

		// DOMove targets a world position, while pause uses local moves, so every button ends
		// exactly on PauseBtn.
		GameObject.Find("rate").transform.DOMove(GameObject.Find("PauseBtn").transform.position, 0.5f, false);
		GameObject.Find("back").transform.DOMove(GameObject.Find("PauseBtn").transform.position, 0.5f, false);
		GameObject.Find("home").transform.DOMove(GameObject.Find("PauseBtn").transform.position, 0.5f, false);
		GameObject.Find("restart").transform.DOMove(GameObject.Find("PauseBtn").transform.position, 0.5f, false);
		GameObject.Find("close").transform.DOMove(GameObject.Find("PauseBtn").transform.position, 0.5f, false);
		GameObject.Find("fb").transform.DOMove(GameObject.Find("PauseBtn").transform.position, 0.5f, false);
	
		PressSound();
	}
	public void pause()
	{

		PressSound();
		if (Right)
		{
			GameObject.Find("rate").transform.DOLocalMoveY(-2.31f, 0.5f, false);
			GameObject.Find("back").transform.DOLocalMoveY(-1.53f, 0.5f, false);
			GameObject.Find("home").transform.DOLocalMoveX(-0.86f, 0.5f, false);
			GameObject.Find("restart").transform.DOLocalMoveY(-0.78f, 0.5f, false);
			GameObject.Find("close").transform.DOLocalMoveY(-3.07f, 0.5f, false);
			GameObject.Find("fb").transform.DOLocalMoveX(-1.642f, 0.5f, false);
		}
		else
		{
			GameObject.Find("rate").transform.DOLocalMoveY(-2.31f, 0.5f, false);
			GameObject.Find("back").transform.DOLocalMoveY(-1.53f, 0.5f, false);
			GameObject.Find("home").transform.DOLocalMoveX(0.86f, 0.5f, false);
			GameObject.Find("restart").transform.DOLocalMoveY(-0.78f, 0.5f, false);
			GameObject.Find("close").transform.DOLocalMoveY(-3.07f, 0.5f, false);
			GameObject.Find("fb").transform.DOLocalMoveX(1.642f, 0.5f, false);
		}

		for (int i = 0; i < GameObject.Find("PauseBtn").transform.childCount; i++)
		{
			GameObject.Find("PauseBtn").transform.GetChild(i).GetComponent<BoxCollider>().enabled = true;
		}

		// Only pause, home and back request an interstitial; restart and rate do not.
		DMAD.Instance.ShowInterstitial("ads");

	}
	public void home()
	{
		
		PressSound();
		
		StartCoroutine(w_home());
		DMAD.Instance.ShowInterstitial("ads");
	}
	public void restart()
	{
		
		PressSound();
		
		StartCoroutine(w_restart());
	}
	public void back()
	{
		
		PressSound();
		
		StartCoroutine( w_back());
		DMAD.Instance.ShowInterstitial("ads");
	}
	public void rate()
	{
		
		PressSound();
		
		StartCoroutine(w_rate());
	}
	public void PressSound()
	{
		GameObject.Find("click").GetComponent<AudioSource>().Play();
	}
	IEnumerator w_rate()
	{
		yield return new WaitForSeconds(0.5f);

		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.slime.maker");
	}
	IEnumerator w_back()
	{
		yield return new WaitForSeconds(0.5f);

        // LoadLevel takes a build index: back loads 1, home loads 0, and restart reloads the index
        // currently loaded.
        Application.LoadLevel(1);
	}
	IEnumerator w_restart()
	{
		yield return new WaitForSeconds(0.5f);

		Application.LoadLevel(Application.loadedLevel);
	}
	IEnumerator w_home()
	{
		yield return new WaitForSeconds(0.5f);
        Application.LoadLevel(0);
	}


	public void facebook ()
	{
        // Each call searches the scene for a Links_Fun. If none exists, FindObjectOfType returns
        // null and reading facebook throws.
        print(FindObjectOfType<Links_Fun>().facebook);
	    Application.OpenURL (FindObjectOfType<Links_Fun>().facebook);

	}
}
