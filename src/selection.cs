/*
 * When btn runs it turns next full white and enables its button, and next then loads the following
 * build index.
 */
using UnityEngine;

public class selection : MonoBehaviour
{
	
	void Start ()
    {

	}

    void btn()
    {
        GameObject.Find("next").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1,1);
        GameObject.Find("next").GetComponent<tk2dButton>().enabled = true;
    }

    void next()
    {
        Application.LoadLevel(Application.loadedLevel + 1);
    }

	void Update ()
    {
	
	}
}
