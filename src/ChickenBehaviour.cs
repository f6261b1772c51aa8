/*
 * Chicken that falls like the other animals but also walks sideways between x -2 and 2, reversing
 * direction at either edge; tapping hides it and scores a point.
 */
using UnityEngine;

public class ChickenBehaviour : AnimalsBehaviour 
{
	public float TranslateRate;

	public override void DownBehaviour ()
	{
		transform.position += new Vector3(0, (DropRate - DropRateHandler) * Time.deltaTime, 0);
		
		transform.Translate(TranslateRate * Time.deltaTime, 0, 0);
		
		transform.position = new Vector3(Mathf.Clamp(transform.position.x, -2f, 2f), transform.position.y, transform.position.z);
		
		// Exact comparison works because the clamp above sets x to exactly -2 or 2 at an edge.
		if (transform.position.x == -2f || transform.position.x == 2f)
		{
			TranslateRate *= -1;
			
			if (TranslateRate > 0 && transform.rotation.x == 0)
				transform.Rotate(new Vector3(0, 180, 0));
			
			if (TranslateRate < 0 && transform.rotation.x == 180)
				transform.Rotate(new Vector3(0, -180, 0));
		}
	}
	public override void OnTouch ()
	{
		gameObject.SetActive(false);
		MainGame.Points++;
    }
}
