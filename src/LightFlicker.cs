/*
 * Fades a logo and its light sprite in from full transparency, then loads the Main scene; Start
 * clears both alphas and starts two coroutines that run side by side.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LightFlicker : MonoBehaviour
{
    public SpriteRenderer logo;
    public SpriteRenderer logoLight;


    void Start()
    {
        logo.GetComponent<SpriteRenderer>();
        Color transp;
        transp = logo.material.color;
        Color lighttransp;
        lighttransp = logoLight.material.color;

        transp.a = 0;
        lighttransp.a = 0;

        logo.material.color = transp;
        logoLight.material.color = lighttransp;
        StartCoroutine(fadeIn());
        StartCoroutine(startGame());
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    IEnumerator fadeIn()
    {
        // Alpha starts at 0.1 and rises by 0.05 every 0.1 seconds, so it passes 1 after about 1.8
        // seconds and the loop ends near 3.8 seconds.
        for(float f =0.1f; f <= 2; f+=0.05f)
        {
            Color ci;
            ci = logo.material.color;
            ci.a = f;
            logo.material.color = ci;

            Color ci2;
            ci2 = logoLight.material.color;
            ci2.a = f;
            logoLight.material.color = ci2;
            yield return new WaitForSeconds(.1f);
        }
              
    }

    IEnumerator startGame()
    {
        // The scene loads five seconds after Start, which is after the fade has finished.
        yield return new WaitForSeconds(5f);
        Application.LoadLevel("Main");
    }
   
}
