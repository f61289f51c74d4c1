// Part of the stand-in of the Unity engine: renderers, materials, textures, sprites, fonts (no drawing).
namespace UnityEngine
{
	public enum TextureFormat { RGB24 = 3 }

	public class Renderer : Component
	{
		Material mat;

		public bool enabled { get; set; } = true;
		public Material material { get { return mat ?? (mat = new Material { name = "Material (Instance)" }); } }
		public string sortingLayerName { get; set; } = "Default";
		public int sortingOrder { get; set; }

		internal override void OnCopied() { if (mat != null) mat = (Material)mat.ShallowCopy(); }
	}

	public sealed class SpriteRenderer : Renderer
	{
		public Color color { get; set; } = Color.White;
		public Sprite sprite { get; set; }
	}

	public sealed class TrailRenderer : Renderer
	{
	}

	public sealed class ParticleSystem : Component
	{
	}

	public sealed class Material : Object
	{
		internal Material() { }

		public Vector2 mainTextureOffset { get; set; }
		public Vector2 mainTextureScale { get; set; } = new Vector2(1f, 1f);
	}

	public class Texture : Object
	{
	}

	public sealed class Texture2D : Texture
	{
		internal Texture2D() { }

		/// <summary>
		/// Ignores all its arguments, so the texture keeps no size or format, unlike Unity's.
		/// </summary>
		public Texture2D(int width, int height, TextureFormat format, bool mipmap) { }

		public void Apply() { }
		/// <summary>
		/// Copies nothing, where Unity reads screen pixels into the texture.
		/// </summary>
		public void ReadPixels(Rect source, int destX, int destY) { }
	}

	public sealed class Sprite : Object
	{
		public Sprite() { }
	}

	public sealed class Font : Object
	{
	}
}
