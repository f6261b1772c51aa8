/*
 * Base for GUITexture buttons: each frame it tests whether a new first touch lands on the button's
 * GUITexture, switches the button texture, then calls the subclass OnTouch. Start writes a default
 * "yes" Sound preference when none is stored, and SoundButtonBehaviour and Menu read that
 * preference.
 */
using System.Collections;
using UnityEngine;

public abstract class ButtonsBehaviour : MonoBehaviour 
{
	public Texture2D TouchedTexture;
	public Texture2D NonTouchedTexture;
	private bool touched;

	public abstract void OnTouch();
	// Use this for initialization
	void Start () 
	{
		if (!PlayerPrefs.HasKey("Sound"))
		{
			PlayerPrefs.SetString("Sound", "yes");
		}
	} 
	
	// Update is called once per frame
	void Update () 
	{
		VerifyTouch();
	}
	
	private void VerifyTouch()
	{
		// Only a touch in its Began phase counts, so holding a finger down fires once.
		bool hit = Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began 
			? guiTexture.HitTest(Input.GetTouch(0).position) 
				: false;
        
		if (hit)
		{
			if (this.gameObject.tag == "Sound")
			{
				guiTexture.texture = PlayerPrefs.GetString("Sound") == "yes" ? NonTouchedTexture : TouchedTexture;
				guiTexture.texture = TouchedTexture;
                StartCoroutine("Wait");
				guiTexture.texture = NonTouchedTexture;
			}
			else
			{
				guiTexture.texture = TouchedTexture;
				StartCoroutine("Wait");
				guiTexture.texture = NonTouchedTexture;
			}
			OnTouch();
		}		
	}
	
    IEnumerator Wait()
    {
        print("não entro poxa vida");
        yield return new WaitForSeconds(3);
        
    }
}
