using UnityEngine;

public class ScrollScript : MonoBehaviour
{
	public Vector2 speed = new Vector2(3,0);		//The velocity of the scroll in each axis
	public Vector2 direction = new Vector2(-1,0);	//determines which direction the background scrolls

	void Update()
	{

		Vector3 movement = new Vector3(
			speed.x * direction.x,
			speed.y * direction.y,
			0);
		
		// Scaling by frame time makes speed units per second; the defaults move left at 3 units
		// per second.
		movement *= Time.deltaTime;
		transform.Translate(movement);

	}





}
