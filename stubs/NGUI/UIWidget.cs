// Stands in for NGUI's widgets (UIWidget, UILabel, UISprite, UITexture): they keep the state the game sets, and draw nothing.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public int depth;
	public int width;
	public int height;
	public float alpha = 1f;
}

public class UILabel : UIWidget
{
	string mText = "";
	public string text { get { return mText; } set { mText = value ?? ""; } }
}

public class UISprite : UIWidget
{
	public string spriteName;

	// Sizing to the sprite's own pixels needs the atlas art, which is not here.
	public void MakePixelPerfect() { }
}

public class UITexture : UIWidget
{
	public Texture mainTexture;
}
