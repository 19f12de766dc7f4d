/*
 * Lets the player drag six ingredients into place and reveals a next button once all six are in.
 * After a 1-second delay main adds scale and drag components to each ingredient object; each
 * ingredient's public method then snaps that object to a fixed spot in 0.1 s, plays the shared
 * shine particle and sets its done flag. Update polls the six flags and, through next_shown,
 * starts the reveal coroutine once. next() plays a button particle and, after 1.5 s, loads scene 3
 * and requests an interstitial.
 */
using UnityEngine;
using System.Collections;

public class script_3 : MonoBehaviour
{
	/// <summary>
	/// Each flag only goes from false to true, so repeating an ingredient re-runs the snap and
	/// shine but cannot undo progress.
	/// </summary>
	private bool glue_done,brox_powder_done,tooth_paste_done,baking_soda_done,salt_done,shaving_done;
	/// <summary>
	/// Guards Update so the reveal runs once; without it a new nextt coroutine would start every
	/// frame after the sixth item is placed.
	/// </summary>
	private bool next_shown;
	
	void  Start ()
	{
		StartCoroutine(main()); 
	}
	IEnumerator  main ()
	{
		// Nothing can be dragged during this first second, since Drag is only added after it.
		yield return new WaitForSeconds(1);
		
		GameObject.Find("glue").AddComponent<ScaleBtnEffect>();
		GameObject.Find("salt").AddComponent<ScaleBtnEffect>();
		GameObject.Find("brox_powder").AddComponent<ScaleBtnEffect>();
		GameObject.Find("baking_soda").AddComponent<ScaleBtnEffect>();
		GameObject.Find("tooth_paste").AddComponent<ScaleBtnEffect>();
		GameObject.Find("shaving").AddComponent<ScaleBtnEffect>();
		
		GameObject.Find("glue").AddComponent<Drag>();
		GameObject.Find("salt").AddComponent<Drag>();
		GameObject.Find("brox_powder").AddComponent<Drag>();
		GameObject.Find("baking_soda").AddComponent<Drag>();
		GameObject.Find("tooth_paste").AddComponent<Drag>();
		GameObject.Find("shaving").AddComponent<Drag>();
		
	}
	
	public void  glue ()
	{
		StartCoroutine(gluee());
	}
	IEnumerator  gluee ()
	{
		yield return new WaitForSeconds(0.1f);
		// Glue and tooth paste snap to the same point (-0.36, -1.09), and salt and shaving share
		// (0.79, -1.06).
		iTween.MoveTo(GameObject.Find("glue"),iTween.Hash("x",-0.36f,"y",-1.09f,"time",0.1f,"easetype",iTween.EaseType.linear));
		GameObject.Find("shine_particle").GetComponent <ParticleSystem>().Play();
		glue_done=true;
	}
	
	public void  brox_powder ()
	{
		StartCoroutine(brox_powderr());
	}
	IEnumerator  brox_powderr ()
	{
		yield return new WaitForSeconds(0.1f);
		iTween.MoveTo(GameObject.Find("brox_powder"),iTween.Hash("x",-0.09f,"y",-1.24f,"time",0.1f,"easetype",iTween.EaseType.linear));
		GameObject.Find("shine_particle").GetComponent <ParticleSystem>().Play();
		brox_powder_done=true;
	}
	public void  tooth_paste ()
	{
		StartCoroutine(tooth_pastee());
	}
	IEnumerator  tooth_pastee ()
	{
		yield return new WaitForSeconds(0.1f);
		iTween.MoveTo(GameObject.Find("tooth_paste"),iTween.Hash("x",-0.36f,"y",-1.09f,"time",0.1f,"easetype",iTween.EaseType.linear));
		GameObject.Find("shine_particle").GetComponent <ParticleSystem>().Play();
		tooth_paste_done=true;
	}
	public void  baking_soda ()
	{
		StartCoroutine(baking_sodaa());
	}
	IEnumerator  baking_sodaa ()
	{
		yield return new WaitForSeconds(0.1f);
		iTween.MoveTo(GameObject.Find("baking_soda"),iTween.Hash("x",0.87f,"y",-0.98f,"time",0.1f,"easetype",iTween.EaseType.linear));
		GameObject.Find("shine_particle").GetComponent <ParticleSystem>().Play();
		baking_soda_done=true;
	}
	public void  salt ()
	{
		StartCoroutine(saltt());
	}
	IEnumerator  saltt ()
	{
		yield return new WaitForSeconds(0.1f);
		iTween.MoveTo(GameObject.Find("salt"),iTween.Hash("x",0.79f,"y",-1.06f,"time",0.1f,"easetype",iTween.EaseType.linear));
		GameObject.Find("shine_particle").GetComponent <ParticleSystem>().Play();
		salt_done=true;
	}
	public void  shaving ()
	{
		StartCoroutine(shavingg());
	}
	IEnumerator  shavingg ()
	{
		yield return new WaitForSeconds(0.1f);
		iTween.MoveTo(GameObject.Find("shaving"),iTween.Hash("x",0.79f,"y",-1.06f,"time",0.1f,"easetype",iTween.EaseType.linear));
		GameObject.Find("shine_particle").GetComponent <ParticleSystem>().Play();
		shaving_done=true;
	}

	IEnumerator  nextt ()
	{
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("y",1.8f,"time",1f,"easetype",iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(0.5f);
		// The button is enabled 0.5 s into its 1-second bounce, so it can be tapped before the
		// motion settles.
		GameObject.Find("next").GetComponent <tk2dButton>().enabled = true;
		GameObject.Find("TaskParticles").GetComponent <ParticleSystem>().Play();
	}
	private void  next ()
	{
		GameObject.Find("p_btn_1").GetComponent<ParticleSystem>().Play();
		StartCoroutine(wait());
	}
	IEnumerator  wait ()
	{
		yield return new WaitForSeconds(1.5f);
		Application.LoadLevel(3);
		DMAD.Instance.ShowInterstitial("ads");
	}
	void  Update ()
	{
		// check every single frame for the win condition
		if(!next_shown && glue_done && brox_powder_done && tooth_paste_done && baking_soda_done && salt_done && shaving_done){
			next_shown=true;
			StartCoroutine(nextt());
		}
	}
}
