// Part of the stand-in of the Unity engine: GUIText and GUITexture (they hold what is set) and their enums.
namespace UnityEngine
{
	public enum FontStyle { Italic = 2 }
	public enum TextAlignment { Center = 1 }
	public enum TextAnchor { UpperLeft, UpperCenter, MiddleLeft = 3, MiddleCenter, LowerLeft = 6, LowerCenter }

	public sealed class GUIText : Behaviour
	{
		public string text { get; set; } = "";
		public Color color { get; set; } = Color.White;
		public Font font { get; set; }
		public int fontSize { get; set; }
		public FontStyle fontStyle { get; set; }
		public TextAnchor anchor { get; set; }
		public TextAlignment alignment { get; set; }
		public float lineSpacing { get; set; } = 1f;
		public float tabSize { get; set; } = 4f;
		public bool richText { get; set; } = true;
		public Vector2 pixelOffset { get; set; }
	}

	public sealed class GUITexture : Behaviour
	{
		public Texture texture { get; set; }
		public Color color { get; set; } = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset { get; set; }
	}
}
