// Stand-in for NGUI's UISprite: a widget that names its sprite.
public class UISprite : UIWidget {
	public string spriteName;
}
