/*
 * Lets the player press and drag a sprite so that the grab point stays under the pointer, then
 * moves it back to where the press began on release. In build scenes 3 to 6, named items also get
 * extra handling while held: their iTween motion pauses, pickup and drop sounds play, they draw on
 * top, and the ind_bowl hint shows. If one of these items is dragged strictly inside the renderer
 * bounds of rct1, its Drag and BoxCollider2D are destroyed and a coroutine on a stage object is
 * started by name. OnMouseDown, OnMouseDrag and OnMouseUp each end by raising their matching event
 * for outside listeners.
 */
using UnityEngine;
using System;

/// <summary>
/// Simple MonoBehaviour used for dragging GameObjects around in the game.
/// </summary>
[RequireComponent(typeof (BoxCollider2D))]

public class Drag : MonoBehaviour
{

	public GameObject Rect1;
	
		/// <summary>
		/// Only screenPoint.z is read, as the depth passed to ScreenToWorldPoint. It is never
		/// assigned in this class, so that depth stays 0.
		/// </summary>
		Vector3 screenPoint;
		/// <summary>
		/// World-space gap from the pointer to the object, measured at press time and added back on
		/// every drag frame so the object does not jump to centre on the pointer.
		/// </summary>
		Vector3 offset;
	/// <summary>
	/// Static, so every Drag instance shares one saved position, the one from the most recent
	/// press. OnMouseUp moves the released object to it.
	/// </summary>
	public static Vector2 setPosOnUP;
	public int count;
	void Start()
	{
		
		// This is a global Input setting, so it affects every script and not just this object.
		// With it off, only a single touch is tracked.
		Input.multiTouchEnabled = false;
		
	}
	void OnMouseDown()
	{
		// to get the difference of position of object in world and touch point so that we can avoid the offset problem
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		// Saved before any scene handling so that a release can return the object to where it
		// started.
		setPosOnUP = gameObject.transform.position;

		// Scene build indexes 3 to 6 each enable their own draggable items by name; in any other
		// scene only the position and events apply.
		if (Application.loadedLevel == 3)
		{
			if(gameObject.transform.name=="jug"){
				// Pausing keeps the item's own iTween animation from moving it while it is held.
				// OnMouseUp resumes it.
				iTween.Pause(gameObject);
				GameObject.Find("pick_s").GetComponent<AudioSource>().Play();
				// Sorting order 15 draws the held item above the others. Release sets it back to
				// 10.
				gameObject.GetComponent<SpriteRenderer>().sortingOrder=15;
				// Scale 1 shows the ind_bowl hint. Scale 0 hides it again on a drop or a release.
				GameObject.Find("ind_bowl").transform.localScale=new Vector2(1,1);
			}
			if(gameObject.transform.name=="bowl")
			{
				
				iTween.Pause(gameObject);
				GameObject.Find("pick_s").GetComponent<AudioSource>().Play();
				gameObject.GetComponent<SpriteRenderer>().sortingOrder=15;
				GameObject.Find("ind_bowl").transform.localScale=new Vector2(1,1);
			}

		}

		if (Application.loadedLevel == 4)
		{
			if(gameObject.transform.name=="sapoon"){
				iTween.Pause(gameObject);
				GameObject.Find("pick_s").GetComponent<AudioSource>().Play();
				gameObject.GetComponent<SpriteRenderer>().sortingOrder=15;
				GameObject.Find("ind_bowl").transform.localScale=new Vector2(1,1);
			}
		}

		if (Application.loadedLevel == 5)
		{
			if(gameObject.transform.name=="s1")
			{
				iTween.Pause(gameObject);
				GameObject.Find("pick_s").GetComponent<AudioSource>().Play();
				gameObject.GetComponent<SpriteRenderer>().sortingOrder=15;
				GameObject.Find("ind_bowl").transform.localScale=new Vector2(1,1);
				// The shine effect on s1 is switched off while it is held and switched back on in
				// OnMouseUp.
				GameObject.Find("s1").GetComponent<_2dxFX_Shiny_Reflect>().enabled=false;
			}
		}
		
		if (Application.loadedLevel == 6)
			{
			if(gameObject.transform.name=="bar"){
				iTween.Pause(gameObject);
				GameObject.Find("pick_s").GetComponent<AudioSource>().Play();
				gameObject.GetComponent<SpriteRenderer>().sortingOrder=15;
				GameObject.Find("ind_bowl").transform.localScale=new Vector2(1,1);
			}
			}
		
		// Raising an event that has no subscribers would throw, so it is raised only when it is
		// not null.
		if (ActionDownEvent != null)
			ActionDownEvent ();
	}
	
	void OnMouseDrag()
	{

		// track mouse position.
		Vector3 curScreenPointUPDATE = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		
		// convert screen position to world position with offset changes.
		Vector3 curPositionUPDATE = Camera.main.ScreenToWorldPoint(curScreenPointUPDATE)+ offset; 
		// Example: with the object at (2,1) and the press mapping to (1.5,0.5), offset is
		// (0.5,0.5). A later pointer at (3,2) then places the object at (3.5,2.5).
		gameObject.transform.position = curPositionUPDATE;
		
		if (Application.loadedLevel == 3)
		{
			if(gameObject.transform.name=="jug"){
				// The drop test needs the new position strictly inside the renderer bounds of rct1
				// on x and y, and z is not checked. With bounds from (-1,-1) to (1,1), a position
				// of (0.5,0.2) passes, but (1,0) fails because the edge does not count. The test
				// runs on every drag frame.
				if(curPositionUPDATE.x > GameObject.Find("rct1").GetComponent<Renderer>().bounds.min.x)
				{
					if(curPositionUPDATE.x < GameObject.Find ("rct1").GetComponent<Renderer>().bounds.max.x)
					{
						
						if(curPositionUPDATE.y > GameObject.Find ("rct1").GetComponent<Renderer>().bounds.min.y){
							if(curPositionUPDATE.y < GameObject.Find ("rct1").GetComponent<Renderer>().bounds.max.y)
							{
								
								// The hint is hidden, then the Drag component and the collider are
								// removed. The item then takes no more presses, so this step
								// cannot start a second time.
								GameObject.Find("ind_bowl").transform.localScale=new Vector2(0,0);
								Destroy(GameObject.Find ("jug").GetComponent<Drag>());
								Destroy(GameObject.Find ("jug").GetComponent<BoxCollider2D>());
								// StartCoroutine with a string looks up the coroutine by name on
								// the making component, so the compiler does not check that name.
								GameObject.Find ("making").GetComponent<making>().StartCoroutine("PourJug");
							}
						}
					}
				}
				
			}
			if(gameObject.transform.name=="bowl")
			{
				
				if(curPositionUPDATE.x > GameObject.Find("rct1").GetComponent<Renderer>().bounds.min.x)
				{
					if(curPositionUPDATE.x < GameObject.Find ("rct1").GetComponent<Renderer>().bounds.max.x)
					{
						
						if(curPositionUPDATE.y > GameObject.Find ("rct1").GetComponent<Renderer>().bounds.min.y){
							if(curPositionUPDATE.y < GameObject.Find ("rct1").GetComponent<Renderer>().bounds.max.y)
							{
								
								GameObject.Find("ind_bowl").transform.localScale=new Vector2(0,0);
								Destroy(GameObject.Find ("bowl").GetComponent<Drag>());
								Destroy(GameObject.Find ("bowl").GetComponent<BoxCollider2D>());
								GameObject.Find ("making").GetComponent<making>().StartCoroutine("PourBowl");
							}
						}
					}
				}
			}
		}

		if (Application.loadedLevel == 4)
		{
			if(gameObject.transform.name=="sapoon"){
				if(curPositionUPDATE.x > GameObject.Find("rct1").GetComponent<Renderer>().bounds.min.x)
				{
					if(curPositionUPDATE.x < GameObject.Find ("rct1").GetComponent<Renderer>().bounds.max.x)
					{
						
						if(curPositionUPDATE.y > GameObject.Find ("rct1").GetComponent<Renderer>().bounds.min.y){
							if(curPositionUPDATE.y < GameObject.Find ("rct1").GetComponent<Renderer>().bounds.max.y)
							{
								GameObject.Find("ind_bowl").transform.localScale=new Vector2(0,0);
								Destroy(GameObject.Find ("sapoon").GetComponent<Drag>());
								Destroy(GameObject.Find ("sapoon").GetComponent<BoxCollider2D>());
								// This uses the same drop handling as scene 3, but hands off to
								// StirWithSpoon on the MixStage of the mix object.
								GameObject.Find ("mix").GetComponent<MixStage>().StartCoroutine("StirWithSpoon");
							}
						}
					}
				}
			}
		}

		if (Application.loadedLevel == 5)
		{
			if(gameObject.transform.name=="s1")
				{
				if(curPositionUPDATE.x > GameObject.Find("rct1").GetComponent<Renderer>().bounds.min.x)
				{
					if(curPositionUPDATE.x < GameObject.Find ("rct1").GetComponent<Renderer>().bounds.max.x)
					{
						
						if(curPositionUPDATE.y > GameObject.Find ("rct1").GetComponent<Renderer>().bounds.min.y){
							if(curPositionUPDATE.y < GameObject.Find ("rct1").GetComponent<Renderer>().bounds.max.y)
							{
								GameObject.Find("ind_bowl").transform.localScale=new Vector2(0,0);
								Destroy(GameObject.Find ("s1").GetComponent<Drag>());
								Destroy(GameObject.Find ("s1").GetComponent<BoxCollider2D>());
								GameObject.Find ("filling").GetComponent<filling>().StartCoroutine("PlayStageSequence");
							}
						}
					}
				}
			}
		}
		
		if (Application.loadedLevel == 6)
		{
			if(gameObject.transform.name=="bar"){
				if(curPositionUPDATE.x > GameObject.Find("rct1").GetComponent<Renderer>().bounds.min.x)
				{
					if(curPositionUPDATE.x < GameObject.Find ("rct1").GetComponent<Renderer>().bounds.max.x)
					{
						
						if(curPositionUPDATE.y > GameObject.Find ("rct1").GetComponent<Renderer>().bounds.min.y){
							if(curPositionUPDATE.y < GameObject.Find ("rct1").GetComponent<Renderer>().bounds.max.y)
							{
								GameObject.Find("ind_bowl").transform.localScale=new Vector2(0,0);
								Destroy(GameObject.Find ("bar").GetComponent<Drag>());
								Destroy(GameObject.Find ("bar").GetComponent<BoxCollider2D>());
								GameObject.Find ("freezing").GetComponent<freezing>().StartCoroutine("SlideInBar");
							}
						}
					}
				}
			}
		}
		
		if (ActionMoveEvent != null)
			ActionMoveEvent ();
	}
	/// <summary>
	/// Listeners subscribe here to react to a press, a drag or a release. Each event fires after
	/// this component's own scene handling.
	/// </summary>
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;
	void OnMouseUp ()
	{
		Cursor.visible=true;
		// Every release returns the object to the saved press position. A completed drop removes
		// this component and the collider, so the return no longer happens for that item.
		gameObject.transform.position = setPosOnUP;
		
		if (Application.loadedLevel == 3)
		{
			if(gameObject.transform.name=="jug")
			{
				iTween.Resume(gameObject);
				GameObject.Find("drop_s").GetComponent<AudioSource>().Play();
				gameObject.GetComponent<SpriteRenderer>().sortingOrder=10;
				GameObject.Find("ind_bowl").transform.localScale=new Vector2(0,0);
			}
			if(gameObject.transform.name=="bowl")
			{
				iTween.Resume(gameObject);
				GameObject.Find("drop_s").GetComponent<AudioSource>().Play();
				gameObject.GetComponent<SpriteRenderer>().sortingOrder=10;
				GameObject.Find("ind_bowl").transform.localScale=new Vector2(0,0);
			}
		}

		if (Application.loadedLevel == 4)
		{
			if(gameObject.transform.name=="sapoon")
			{
				iTween.Resume(gameObject);
				GameObject.Find("drop_s").GetComponent<AudioSource>().Play();
				gameObject.GetComponent<SpriteRenderer>().sortingOrder=10;
				GameObject.Find("ind_bowl").transform.localScale=new Vector2(0,0);
			}
		}

		if (Application.loadedLevel == 5)
		{
			if(gameObject.transform.name=="s1")
				{
					iTween.Resume(gameObject);
					GameObject.Find("drop_s").GetComponent<AudioSource>().Play();
					gameObject.GetComponent<SpriteRenderer>().sortingOrder=10;
					GameObject.Find("ind_bowl").transform.localScale=new Vector2(0,0);
					GameObject.Find("s1").GetComponent<_2dxFX_Shiny_Reflect>().enabled=true;
				}
		}
		
		if (Application.loadedLevel == 6)
		{
			if(gameObject.transform.name=="bar")
			{
				iTween.Resume(gameObject);
				GameObject.Find("drop_s").GetComponent<AudioSource>().Play();
				gameObject.GetComponent<SpriteRenderer>().sortingOrder=10;
				GameObject.Find("ind_bowl").transform.localScale=new Vector2(0,0);
			}
		}
		
		if (ActionUpEvent != null)
			ActionUpEvent ();
	}
}
