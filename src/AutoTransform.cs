using UnityEngine;

public class AutoTransform : MonoBehaviour 
{
	public Texture2D Texture;
	private Vector3 _textureScale;
	
	private float rx;
	private float ry;
	// Use this for initialization
	void Start () 
	{
		// Base size is the display resolution, then divided by the ratio below, which GUI.matrix
		// multiplies back, so the background fills the screen.
		_textureScale = new Vector3(Screen.currentResolution.width, Screen.currentResolution.height);
		
		// Reference layout of 578 by 1024; with a 1080 by 1920 screen rx is about 1.87 and ry
		// 1.875.
		float fixedWidth = 578;
		float fixedHeight = 1024;
		rx = Screen.width / fixedWidth;
        ry = Screen.height / fixedHeight;
		
		_textureScale = new Vector3(_textureScale.x / rx, _textureScale.y / ry);
    }
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	private void OnGUI()
	{
		// Scales all GUI drawing by the same rx, ry ratios, so layout coordinates use the 578 by
		// 1024 space.
		GUI.matrix = Matrix4x4.TRS( new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));
		GUI.Label(new Rect(10, 10, 100, 100), Screen.width.ToString() + "x" + Screen.height.ToString() + "\n" + rx.ToString() + "x" + ry.ToString());
		   
		GUI.DrawTexture(new Rect(0, 0, _textureScale.x, _textureScale.y), Texture); 
	}
}
