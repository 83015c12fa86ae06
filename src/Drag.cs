/*
 * Moves the object horizontally with the mouse and raises down, move and up events for listeners.
 * While dragging, local x follows the pointer's world x; if the object is named CraneButton, x is
 * clamped to the -0.2 to 0.2 range held in xPos.
 */
using UnityEngine;
using System;

[RequireComponent (typeof(BoxCollider))]
public class Drag : MonoBehaviour
{
	public Camera myCamera;
	
	private Vector3 screenPoint;
	private Vector3 offset ;
	Vector2 xPos = new Vector2(-0.2f,0.2f);

	void OnMouseDown ()
	{
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(Input.mousePosition);
		 if (ActionDownEvent != null) {
			ActionDownEvent();
		}
	}
	
	void OnMouseDrag ()
	{
		Vector3 curPosition =  Camera.main.ScreenToWorldPoint(Input.mousePosition);
		gameObject.transform.localPosition =  new Vector3(curPosition.x, gameObject.transform.localPosition.y, gameObject.transform.localPosition.z);
		if(transform.name == "CraneButton")
		{
			gameObject.transform.localPosition = new Vector2(Mathf.Clamp(gameObject.transform.localPosition.x, xPos.x, xPos.y),gameObject.transform.localPosition.y);
		}
		if (ActionMoveEvent != null) {
			ActionMoveEvent();
		}
	}

	public event Action ActionDownEvent;

	public event Action ActionMoveEvent;

	public event Action ActionUpEvent;

	void OnMouseUp() {
		Cursor.visible = true;
		// Converting the Vector2 also sets z to 0, so on release the object returns exactly to its
		// local origin.
		gameObject.transform.localPosition = new Vector2 (0, 0);
		if (ActionUpEvent != null) {
			ActionUpEvent();
		}
	}
}
