using UnityEngine;

public class AccelerometerInput : MonoBehaviour {

	public	bool isHorizontal;
	public	float minX;
	public	float maxX;
	public bool isVertical;
	public float minY;
	public float maxY;
	public float speed;

	void Update () 
	{
		if (isHorizontal)
		{
						// Inside the open range, tilt drives x; at or past a bound the object
						// creeps back at 0.5 units per second.
						if (gameObject.transform.position.x > minX && gameObject.transform.position.x < maxX) 
								transform.Translate (Input.acceleration.x * Time.deltaTime * speed, 0f, 0f);
						else
						{
								if (gameObject.transform.position.x < minX)
										transform.Translate (.5f * Time.deltaTime, 0f, 0f);
								else transform.Translate (-.5f * Time.deltaTime, 0f * Time.deltaTime, 0f);
						} 
		}

		if (isVertical)
		{
			// Each check lets the tilt move the object towards its own bound only, so it moves
			// once per frame and goes no further once past minY or maxY.
			if (gameObject.transform.position.y > minY && Input.acceleration.y <= 0) 
			{
				// Not scaled by deltaTime or speed, so the step size depends on frame rate.
				transform.Translate(0f, Input.acceleration.y, -Input.acceleration.z);
			}
			if (gameObject.transform.position.y < maxY && Input.acceleration.y > 0) 
			{
				transform.Translate(0f, Input.acceleration.y, -Input.acceleration.z);
			}
		}
	
	}
}
