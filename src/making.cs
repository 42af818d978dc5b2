/*
 * Drives the preparation scene as one timed chain. Start runs the rail and plate for 2 s, and then
 * w8 stops the rail and brings in a draggable jug. PourJug pours water and swaps in a draggable
 * bowl, and PourBowl pours powder and opens the slider of flavour buttons. Each ChooseFlavour
 * method grows one flavour layer, stores its number in GameManager.Instance.btns for MixStage and
 * starts final.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class making : MonoBehaviour
{
    /// <summary>
    /// The slider is kept as a reference because GameObject.Find does not return inactive objects,
    /// so SetActive(true) needs a direct handle to it.
    /// </summary>
    public GameObject slider;

	void Start ()
    {
        iTween.MoveTo(GameObject.Find("rail"), iTween.Hash("x", 8.57f, "time", 2F, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
        iTween.MoveTo(GameObject.Find("plate"), iTween.Hash("x", -2.27f, "time", 2F, "easetype", iTween.EaseType.linear));
        // w8 is delayed 2 s to match the plate's 2 s linear move, so the rail stops as the plate
        // reaches x -2.27.
        Invoke("w8", 2);
        // Clears any earlier flavour; the value 0 matches none of MixStage's branches until a
        // ChooseFlavour method sets 1 to 4.
        GameManager.Instance.btns = 0;
    }
	
    void w8()
    {
        iTween.Pause(GameObject.Find("rail"));
        GameObject.Find("rail").GetComponent<_2dxFX_Heat>().enabled = false;
        GameObject.Find("rail1").GetComponent<_2dxFX_Heat>().enabled = false;
        iTween.MoveTo(GameObject.Find("jug"), iTween.Hash("x", 1.64f,"y",0.19f, "time", 1F, "easetype", iTween.EaseType.easeOutBack));
        GameObject.Find("jug").AddComponent<Drag>();
        GameObject.Find("jug").AddComponent<_2dxFX_Shiny_Reflect>();
    }

    /// <summary>
    /// Timeline: the jug rises at 0.1 s and tilts to 60 degrees at 1.1 s, and water starts at 2.1
    /// s. layer1 grows from 3.1 s to 6.1 s, when the pour stops. The jug rights itself at 6.6 s and
    /// leaves at 7.1 s, and the bowl arrives at 7.6 s and becomes draggable at 8.6 s.
    /// </summary>
    public IEnumerator PourJug()
    {
        yield return new WaitForSeconds(0.1f);
        iTween.MoveTo(GameObject.Find("jug"), iTween.Hash("x", 0.15f, "y", 1.74f, "time", 1F, "easetype", iTween.EaseType.easeOutBack));
        yield return new WaitForSeconds(1);
        iTween.RotateTo(GameObject.Find("jug"), iTween.Hash("z",60f,"time",1F,"easetype",iTween.EaseType.easeOutBack));
        yield return new WaitForSeconds(1);
        GameObject.Find("water").GetComponent<ParticleSystem>().Play();
        GameObject.Find("water_s").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(1f);
        // The 3 s linear scale matches the 3 s wait below, so the water stops just as layer1
        // reaches full size.
        iTween.ScaleTo(GameObject.Find("layer1"), iTween.Hash("x",1f,"y",1f,"time",3f,"easetype",iTween.EaseType.linear));
        yield return new WaitForSeconds(3);
        GameObject.Find("layer1").AddComponent<_2dxFX_Jelly>();
        GameObject.Find("water").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("water_s").GetComponent<AudioSource>().Stop();
        yield return new WaitForSeconds(0.5f);
        iTween.RotateTo(GameObject.Find("jug"), iTween.Hash("z", 0f, "time", 0.5F, "easetype", iTween.EaseType.easeOutBack));
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(GameObject.Find("jug"), iTween.Hash("x", 9f, "y",1.74f, "time", 0.5F, "easetype", iTween.EaseType.easeInBack));
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(GameObject.Find("bowl"), iTween.Hash("x", 1.64f, "y",0.19f , "time", 1F, "easetype", iTween.EaseType.easeOutBack));
        yield return new WaitForSeconds(1);
        GameObject.Find("bowl").AddComponent<Drag>();
        GameObject.Find("frnt").AddComponent<_2dxFX_Shiny_Reflect>();
    }

    public IEnumerator PourBowl()
    {
        yield return new WaitForSeconds(0.1f);
        iTween.MoveTo(GameObject.Find("bowl"), iTween.Hash("x", 0.15f, "y", 1.74f, "time", 1F, "easetype", iTween.EaseType.easeOutBack));
        yield return new WaitForSeconds(1);
        iTween.RotateTo(GameObject.Find("bowl"), iTween.Hash("z", 60f, "time", 1F, "easetype", iTween.EaseType.easeOutBack));
        yield return new WaitForSeconds(1);
        GameObject.Find("powder").GetComponent<ParticleSystem>().Play();
        GameObject.Find("powder_s").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(1f);
        // inner shrinks to zero while layer2 grows to full size over the same 3 s.
        iTween.ScaleTo(GameObject.Find("inner"), iTween.Hash("x", 0f, "y", 0f, "time", 3f, "easetype", iTween.EaseType.linear));
        iTween.ScaleTo(GameObject.Find("layer2"), iTween.Hash("x", 1f, "y", 1f, "time", 3f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(3);
        GameObject.Find("layer2").AddComponent<_2dxFX_Jelly>();
        GameObject.Find("powder").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("powder_s").GetComponent<AudioSource>().Stop();
        yield return new WaitForSeconds(0.5f);
        iTween.RotateTo(GameObject.Find("bowl"), iTween.Hash("z", 0f, "time", 0.5F, "easetype", iTween.EaseType.easeOutBack));
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(GameObject.Find("bowl"), iTween.Hash("x", 9f, "y", 1.74f, "time", 0.5F, "easetype", iTween.EaseType.easeInBack));
        yield return new WaitForSeconds(0.5f);
        // The flavours panel stays up for about 4 s before it and add_items shrink away. The
        // slider appears 0.6 s later, after the 0.4 s shrink has finished.
        iTween.ScaleTo(GameObject.Find("flavours"), iTween.Hash("x", 1f, "y", 1f, "time", 0.6f, "easetype", iTween.EaseType.easeOutBack));
        yield return new WaitForSeconds(4);
        iTween.ScaleTo(GameObject.Find("flavours"), iTween.Hash("x", 0f, "y", 0f, "time", 0.4f, "easetype", iTween.EaseType.easeInBack));
        iTween.ScaleTo(GameObject.Find("add_items"), iTween.Hash("x", 0f, "y", 0f, "time", 0.4f, "easetype", iTween.EaseType.easeInBack));
        yield return new WaitForSeconds(0.6f);
        slider.SetActive(true);
        // GameObject.Find returns only active objects, so any of btn1 to btn4 that becomes active
        // with the slider can only be found after the SetActive call above.
        yield return new WaitForSeconds(0.1f);
        GameObject.Find("btn1").AddComponent<_2dxFX_Jelly>();
        GameObject.Find("btn2").AddComponent<_2dxFX_Jelly>();
        GameObject.Find("btn3").AddComponent<_2dxFX_Jelly>();
        GameObject.Find("btn4").AddComponent<_2dxFX_Jelly>();
    }

    /// <summary>
    /// Grows layer3, hides the slider and records 1 in btns. ChooseFlavour2 to 4 do the same with
    /// layer4 to layer6 and the values 2 to 4, the numbering MixStage reads.
    /// </summary>
    public void ChooseFlavour1()
    {
        iTween.ScaleTo(GameObject.Find("layer3"), iTween.Hash("x", 1f, "y", 1f, "time", 0.75f, "easetype", iTween.EaseType.easeOutBack));
        slider.SetActive(false);
        GameObject.Find("layer3").AddComponent<_2dxFX_Jelly>();
        GameManager.Instance.btns = 1;
        StartCoroutine("final");
    }

    public void ChooseFlavour2()
    {
        iTween.ScaleTo(GameObject.Find("layer4"), iTween.Hash("x", 1f, "y", 1f, "time", 0.75f, "easetype", iTween.EaseType.easeOutBack));
        slider.SetActive(false);
        GameObject.Find("layer4").AddComponent<_2dxFX_Jelly>();
        GameManager.Instance.btns = 2;
        StartCoroutine("final");
    }

    public void ChooseFlavour3()
    {
        iTween.ScaleTo(GameObject.Find("layer5"), iTween.Hash("x", 1f, "y", 1f, "time", 0.75f, "easetype", iTween.EaseType.easeOutBack));
        slider.SetActive(false);
        GameObject.Find("layer5").AddComponent<_2dxFX_Jelly>();
        GameManager.Instance.btns = 3;
        StartCoroutine("final");
    }

    public void ChooseFlavour4()
    {
        iTween.ScaleTo(GameObject.Find("layer6"), iTween.Hash("x", 1f, "y", 1f, "time", 0.75f, "easetype", iTween.EaseType.easeOutBack));
        slider.SetActive(false);
        GameObject.Find("layer6").AddComponent<_2dxFX_Jelly>();
        GameManager.Instance.btns = 4;
        StartCoroutine("final");
    }

    /// <summary>
    /// Plays the task particles and sound, and 2.5 s later makes the next button usable and
    /// visible.
    /// </summary>
    IEnumerator final()
    {
        yield return new WaitForSeconds(0.1f);
        GameObject.Find("taskparticles").GetComponent<ParticleSystem>().Play();
        GameObject.Find("task_s").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(2.5f);
        GameObject.Find("next").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("next").GetComponent<SpriteRenderer>().enabled = true;
    }

    void next()
    {
        // Loads the scene at the next build index.
        Application.LoadLevel(Application.loadedLevel + 1);
    }

	void Update ()
    {

	}
}
