/*
 * Runs the mixing scene for the flavour number in GameManager.Instance.btns, which making's
 * ChooseFlavour methods set to 1 to 4. Start shows the matching layer and slides the plate in. btn
 * hides its button and starts btn_action, which plays smoke, swaps the plate for the spoon and
 * makes the spoon draggable. StirWithSpoon loops the spoon on a path, runs the flavour's
 * animation, shows its final sprite, brings the plate back and enables the next button. Objects
 * are shown and hidden by scaling them to (1,1) or (0,0).
 */
using UnityEngine;
using System.Collections;

public class MixStage : MonoBehaviour
{
   
	void Start ()
    {
	    // Each branch tests btns against one value, so at most one matches: 1 to 4 map to layer3
	    // to layer6, and any other value, such as the 0 that making's Start sets, shows no layer.
	    if(GameManager.Instance.btns == 1)
        {
            GameObject.Find("layer3").transform.localScale = new Vector2(1f, 1f);
        }
        if (GameManager.Instance.btns == 2)
        {
            GameObject.Find("layer4").transform.localScale = new Vector2(1f, 1f);
        }
        if (GameManager.Instance.btns == 3)
        {
            GameObject.Find("layer5").transform.localScale = new Vector2(1f, 1f);
        }
        if (GameManager.Instance.btns == 4)
        {
            GameObject.Find("layer6").transform.localScale = new Vector2(1f, 1f);
        }
        iTween.MoveTo(GameObject.Find("plate"), iTween.Hash("x", 1.84f,"y",-0.1f, "time", 0.75f, "easetype", iTween.EaseType.easeOutBack));
    }

    void btn()
    {
        // Disabling the button component and hiding btn behind btn_on makes the press one-shot,
        // because nothing in this class turns the button back on.
        GameObject.Find("btn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("btn_on").transform.localScale = new Vector2(1f, 1f);
        GameObject.Find("btn").transform.localScale = new Vector2(0f, 0f);
        // The coroutine is started by name, so this string must match the method name exactly or
        // the coroutine will not start.
        StartCoroutine("btn_action");
    }

    /// <summary>
    /// Timeline from the press: smoke and its sound start at 0.5 s, the plate leaves to x -2.56 at
    /// 4.5 s, and the spoon arrives at (1.43, 0.11) at 5.25 s. At 6 s, once that 0.75 s tween is
    /// done, the spoon gets Drag and a shine effect.
    /// </summary>
    IEnumerator btn_action()
    {
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("smokes").GetComponent<ParticleSystem>().Play();
        GameObject.Find("smokes").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(4);
        iTween.MoveTo(GameObject.Find("plate"), iTween.Hash("x", -2.56f, "y", -0.1f, "time", 0.75f, "easetype", iTween.EaseType.easeOutBack));
        yield return new WaitForSeconds(0.75f);
        iTween.MoveTo(GameObject.Find("sapoon"), iTween.Hash("x", 1.43f,"y",0.11f, "time", 0.75f, "easetype", iTween.EaseType.easeOutBack));
        yield return new WaitForSeconds(0.75f);
        GameObject.Find("sapoon").AddComponent<Drag>();
        GameObject.Find("sapoon").AddComponent<_2dxFX_Shiny_Reflect>();
    }

    public IEnumerator StirWithSpoon()
    {
        yield return new WaitForSeconds(0.1f);
        iTween.MoveTo(GameObject.Find("sapoon"), iTween.Hash("x", -1.84f, "y", 0.74f, "time", 0.5F, "easetype", iTween.EaseType.easeOutBack));
        yield return new WaitForSeconds(0.5f);
        // The spoon follows the path named sapoon_path in local space, one lap every 0.7 s, and
        // the loop has no end of its own.
        iTween.MoveTo(GameObject.Find("sapoon"), iTween.Hash("path",iTweenPath.GetPath("sapoon_path"),"islocal",true,"time",0.7f, "easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.loop));
        yield return new WaitForSeconds(0.1f);
        // Each branch swaps the static layer for its animated counterpart, from layer3 to anim1
        // through layer6 to anim4, and enables the Animator so the animation starts now.
        if (GameManager.Instance.btns == 1)
        {
            GameObject.Find("layer3").transform.localScale = new Vector2(0f, 0f);
            GameObject.Find("anim1").GetComponent<Animator>().enabled = true;
            GameObject.Find("anim1").transform.localScale = new Vector2(1f, 1f);
        }
        if (GameManager.Instance.btns == 2)
        {
            GameObject.Find("layer4").transform.localScale = new Vector2(0f, 0f);
            GameObject.Find("anim2").transform.localScale = new Vector2(1f, 1f);
            GameObject.Find("anim2").GetComponent<Animator>().enabled = true;
        }
        if (GameManager.Instance.btns == 3)
        {
            GameObject.Find("layer5").transform.localScale = new Vector2(0f, 0f);
            GameObject.Find("anim3").transform.localScale = new Vector2(1f, 1f);
            GameObject.Find("anim3").GetComponent<Animator>().enabled = true;
        }
        if (GameManager.Instance.btns == 4)
        {
            GameObject.Find("layer6").transform.localScale = new Vector2(0f, 0f);
            GameObject.Find("anim4").transform.localScale = new Vector2(1f, 1f);
            GameObject.Find("anim4").GetComponent<Animator>().enabled = true;
        }
        yield return new WaitForSeconds(0.1f);
        GameObject.Find("mix_s").GetComponent<AudioSource>().Play();
        // The mixing sound plays for 7 s, which is also how long the flavour's animation is left
        // running.
        yield return new WaitForSeconds(7);
        GameObject.Find("mix_s").GetComponent<AudioSource>().Stop();
        // Stops the animation, reveals the matching final1 to final4 sprite and hides the animated
        // one, again chosen by btns.
        if (GameManager.Instance.btns == 1)
        {
            GameObject.Find("anim1").GetComponent<Animator>().enabled = false;
            GameObject.Find("final1").transform.localScale = new Vector2(1f, 1f);
            GameObject.Find("anim1").transform.localScale = new Vector2(0f, 0f);
        }
        if (GameManager.Instance.btns == 2)
        {
            GameObject.Find("anim2").GetComponent<Animator>().enabled = false;
            GameObject.Find("final2").transform.localScale = new Vector2(1f, 1f);
            GameObject.Find("anim2").transform.localScale = new Vector2(0f, 0f);
        }
        if (GameManager.Instance.btns == 3)
        {
            GameObject.Find("anim3").GetComponent<Animator>().enabled = false;
            GameObject.Find("final3").transform.localScale = new Vector2(1f, 1f);
            GameObject.Find("anim3").transform.localScale = new Vector2(0f, 0f);
        }
        if (GameManager.Instance.btns == 4)
        {
            GameObject.Find("anim4").GetComponent<Animator>().enabled = false;
            GameObject.Find("final4").transform.localScale = new Vector2(1f, 1f);
            GameObject.Find("anim4").transform.localScale = new Vector2(0f, 0f);
        }
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(GameObject.Find("sapoon"), iTween.Hash("x", 9f, "y",0.728f, "time", 0.5F, "easeType", iTween.EaseType.easeOutBack));
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(GameObject.Find("plate"), iTween.Hash("x", 1.84f, "y", -0.1f, "time", 0.75f, "easetype", iTween.EaseType.easeOutBack));
        yield return new WaitForSeconds(0.5f);
        yield return new WaitForSeconds(0.1f);
        GameObject.Find("taskparticles").GetComponent<ParticleSystem>().Play();
        GameObject.Find("task_s").GetComponent<AudioSource>().Play();
        // The next button becomes usable and visible 2.5 s after the celebration starts, about
        // 11.9 s after StirWithSpoon began.
        yield return new WaitForSeconds(2.5f);
        GameObject.Find("next").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("next").GetComponent<SpriteRenderer>().enabled = true;
    }

    void next()
    {
        // Loads the scene whose build index follows the current one.
        Application.LoadLevel(Application.loadedLevel + 1);
    }

    void Update ()
    {
	
	}
}
