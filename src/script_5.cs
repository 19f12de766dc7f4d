/*
 * Plays a scripted sequence in which three items are used on a bowl in a fixed order. main bounces
 * the items and the bowl in, then gives only "shaving" its ButtonEffect and Drag components. Each
 * item's coroutine moves it over the bowl, tilts it, runs its particles or sound, tips it back and
 * sends it off to x -10; the end of each step adds the components to the next item, so the chain
 * runs shaving, tooth paste, glue, and the glue step ends by sliding in the mixer spoon. nextt
 * bounces the next button in and enables it, and next() plays effects, requests an interstitial
 * and loads scene 7.
 */
using UnityEngine;
using System.Collections;

public class script_5 : MonoBehaviour
{
	void  Start ()
	{
		StartCoroutine(main()); 
	}
	IEnumerator  main ()
	{
		
		// Starts are staggered by 0.1, 0.1 and 0.5 s; the bowl uses islocal, so -1.85 is relative
		// to its parent.
		iTween.MoveTo(GameObject.Find("glue"),iTween.Hash("y",1.55f,"time",1.0f,"easetype",iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(0.1f);
		iTween.MoveTo(GameObject.Find("shaving"),iTween.Hash("y",1.4f,"time",1.0f,"easetype",iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(0.1f);
		iTween.MoveTo(GameObject.Find("tooth_paste"),iTween.Hash("y",-0.22,"time",1.0f,"easetype",iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("bowl"),iTween.Hash("x",-1.85f,"time",1.0f,"islocal",true,"easetype",iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(1.0f);
		
		GameObject.Find("shaving").AddComponent <ButtonEffect>();
		GameObject.Find("shaving").AddComponent <Drag>();
	} 
	public void  shaving ()
	{
		StartCoroutine(shavingg());
	}
	IEnumerator  shavingg ()
	{

		// From this 0.1 s delay to the exit move takes about 6.1 s: 0.1 + 0.5 + 1 + 2 + 1.5 + 1.
		yield return new WaitForSeconds(0.1f);
		iTween.MoveTo(GameObject.Find("shaving"),iTween.Hash("x",-0.53f,"y",0.69f,"time",0.5f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		
		
		//rotate
		iTween.RotateTo(GameObject.Find("shaving"),iTween.Hash("z",70f,"time",0.5f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);
		GameObject.Find("shaving_particle").GetComponent <ParticleSystem>().Play();
		GameObject.Find("spray_sound").GetComponent <AudioSource>().Play();
		// Particles and spray sound run for these 2 s; both stop at the moment the shaving layer
		// starts growing.
		yield return new WaitForSeconds(2);
		
		//scale up
		iTween.ScaleTo(GameObject.Find("shaving_layer"),iTween.Hash("x",1,"y",1,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear));
		GameObject.Find("shaving_particle").GetComponent <ParticleSystem>().Stop();
		GameObject.Find("spray_sound").GetComponent <AudioSource>().Stop();
		
		yield return new WaitForSeconds(1.5f);
		
		iTween.RotateTo(GameObject.Find("shaving"),iTween.Hash("z",0f,"time",0.5f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);
		
		iTween.MoveTo(GameObject.Find("shaving"),iTween.Hash("x",-10f,"y",0.81f,"time",0.5f,"easetype",iTween.EaseType.linear));
		GameObject.Find("shine_particle").GetComponent <ParticleSystem>().Play();
		
		GameObject.Find("task1").GetComponent <AudioSource>().Play();
		// Tooth paste becomes draggable only here, after the shaving step has fully played out.
		GameObject.Find("tooth_paste").AddComponent <ButtonEffect>();
		GameObject.Find("tooth_paste").AddComponent <Drag>();
		
	}
	
	public void  glue ()
	{
		StartCoroutine(gluee());
	}
	IEnumerator  gluee ()
	{
		yield return new WaitForSeconds(0.1f);
		iTween.MoveTo(GameObject.Find("glue"),iTween.Hash("x",-0.65f,"y",1.57f,"time",0.5f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		
		
		//rotate
		iTween.RotateTo(GameObject.Find("glue"),iTween.Hash("z",126f,"time",0.5f,"easetype",iTween.EaseType.linear));
		// The 1 s wait covers the 0.5 s rotation plus a 0.5 s pause before the drops start.
		yield return new WaitForSeconds(1f);
		GameObject.Find("glue_particle").GetComponent <ParticleSystem>().Play();
		GameObject.Find("drop_sound").GetComponent <AudioSource>().Play();
		yield return new WaitForSeconds(2.5f);
		GameObject.Find("glue_particle").GetComponent <ParticleSystem>().Stop();
		GameObject.Find("drop_sound").GetComponent <AudioSource>().Stop();
		yield return new WaitForSeconds(2);
		
		iTween.RotateTo(GameObject.Find("glue"),iTween.Hash("z",0f,"time",0.5f,"easetype",iTween.EaseType.linear));
		GameObject.Find("shine_particle").GetComponent <ParticleSystem>().Play();
		GameObject.Find("task1").GetComponent <AudioSource>().Play();
		yield return new WaitForSeconds(1);
		iTween.MoveTo(GameObject.Find("glue"),iTween.Hash("x",-10f,"y",0.81f,"time",0.5f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(1);
		// The spoon arrives about 8.1 s after the glue step begins, one second after the glue
		// leaves.
		iTween.MoveTo(GameObject.Find("mixer_spoon"),iTween.Hash("x",2.25f,"y",0f,"time",0.5f,"easetype",iTween.EaseType.linear));
	}
	
	public void  tooth_paste ()
	{
		StartCoroutine(tooth_pastee());
	}
	IEnumerator  tooth_pastee ()
	{
		yield return new WaitForSeconds(0.1f);
		iTween.MoveTo(GameObject.Find("tooth_paste"),iTween.Hash("x",-0.81f,"y",1.17f,"time",0.5f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		
		
		//rotate
		iTween.RotateTo(GameObject.Find("tooth_paste"),iTween.Hash("z",12f,"time",0.5f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);
		GameObject.Find("paste_particle").GetComponent <ParticleSystem>().Play();
		yield return new WaitForSeconds(1);
		
		//scale up
		iTween.ScaleTo(GameObject.Find("paste_layer"),iTween.Hash("x",1,"y",1,"time",3f,"easetype",iTween.EaseType.linear));
		
		yield return new WaitForSeconds(2);
		GameObject.Find("paste_particle").GetComponent <ParticleSystem>().Stop();
		
		yield return new WaitForSeconds(1);
		iTween.RotateTo(GameObject.Find("tooth_paste"),iTween.Hash("z",0f,"time",0.5f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);
		
		iTween.MoveTo(GameObject.Find("tooth_paste"),iTween.Hash("x",-10f,"y",0.81f,"time",0.5f,"easetype",iTween.EaseType.linear));
		GameObject.Find("shine_particle").GetComponent <ParticleSystem>().Play();
		
		GameObject.Find("task1").GetComponent <AudioSource>().Play();
		GameObject.Find("glue").AddComponent <ButtonEffect>();
		GameObject.Find("glue").AddComponent <Drag>();
		
	}
	
	
	IEnumerator  nextt ()
	{
		yield return new WaitForSeconds(0.5f);
		// Uses islocal, so y 2.8 is relative to the parent; the button becomes tappable halfway
		// through the 1 s bounce.
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("y",2.8f,"time",1f,"islocal",true,"easetype",iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("next").GetComponent <tk2dButton>().enabled = true;
	}
	private void  next ()
	{
		GameObject.Find("btn_particle").GetComponent <ParticleSystem>().Play();
		StartCoroutine(wait());
	}
	IEnumerator  wait ()
	{
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("TaskParticles").GetComponent <ParticleSystem>().Play();
		GameObject.Find("task1").GetComponent <AudioSource>().Play();
		yield return new WaitForSeconds(1.5f);
		// The interstitial request is made before LoadLevel, 2 s after the tap.
		DMAD.Instance.ShowInterstitial("ads");
		Application.LoadLevel(7);
	}
	void  Update ()
	{
		
	}
}
