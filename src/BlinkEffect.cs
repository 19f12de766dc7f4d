using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BlinkEffect : MonoBehaviour
{
    private float time;

    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(blinkEffect());
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private IEnumerator blinkEffect()
    {
        // Requires a SpriteRenderer on this object.
        GetComponent<SpriteRenderer>().enabled = false;
        time = Random.Range(0f, 1f);
        yield return new WaitForSeconds(time);

        GetComponent<SpriteRenderer>().enabled = true;
        time = Random.Range(0f, 1f);
        yield return new WaitForSeconds(time);

        // Starting a new coroutine repeats the cycle, so blinking continues until the object is
        // disabled or destroyed.
        StartCoroutine(blinkEffect());
    }
}
