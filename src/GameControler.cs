/*
 * Keeps a game content panel, hidden from Start, and writes MainGame.Points into a TextMesh every
 * frame. It holds three heart textures in static fields so that a static DecrementHeart can swap
 * the Hearts-tagged GUITexture to match the remaining life.
 */
using System.Linq;
using UnityEngine;

public class GameControler : MonoBehaviour 
{
	public GameObject Content;
	public TextMesh Score;
	public Texture2D T1;
	public Texture2D T2;
	public Texture2D T3;
	private static Texture2D TextureHeart1;
	private static Texture2D TextureHeart2;
	private static Texture2D TextureHeart3;
	
	// Use this for initialization
	void Start () 
	{
		HideGame();
		
		TextureHeart1 = T1;
		TextureHeart2 = T2;
		TextureHeart3 = T3;
    }
	
	// Update is called once per frame
	void Update () 
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			
		}
		Score.text = MainGame.Points.ToString();
	}
	
	public void SetGame()
	{
		Content.SetActive(true);
	}
	
	public void HideGame()
	{
		Content.SetActive(false);
	}
	
	public static void DecrementHeart()
	{
		var textures = FindObjectsOfType(typeof(GUITexture)) as GUITexture[];
		var texture = textures.FirstOrDefault(x => x.tag == "Hearts");
		
		// Life values outside 1 to 3 leave the heart texture unchanged.
		if (texture != null && MainGame.Life == 3)
			texture.texture = TextureHeart3;
		if (texture != null && MainGame.Life == 2)
			texture.texture = TextureHeart2;
		if (texture != null && MainGame.Life == 1)
			texture.texture = TextureHeart1;
	}
}
