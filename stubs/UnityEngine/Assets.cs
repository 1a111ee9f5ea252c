// Stands in for Unity's asset types (textures, materials, shaders, text, sprites): blank placeholders with their names and sizes.
using System.Text;

namespace UnityEngine
{
	public class Texture : Object
	{
		public int width { get; protected set; } = 2;
		public int height { get; protected set; } = 2;
	}

	public class Texture2D : Texture
	{
		public Texture2D() { }
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
		/// <summary>
		/// Unlike Unity, which decodes PNG or JPG data and resizes the texture, this decodes
		/// nothing and reports success for any non-empty array.
		/// </summary>
		public bool LoadImage(byte[] data) { return data != null && data.Length > 0; }
	}

	public class Shader : Object
	{
		public static Shader Find(string name) { return new Shader { name = name }; }
	}

	public class Material : Object
	{
		public Shader shader;
		public int renderQueue;
		public void SetTextureScale(string propertyName, Vector2 scale) { }
		public void SetTextureOffset(string propertyName, Vector2 offset) { }
	}

	public class TextAsset : Object
	{
		public TextAsset() { bytes = new byte[0]; }
		internal TextAsset(byte[] data) { bytes = data; }
		public byte[] bytes { get; private set; }
		public string text { get { return Encoding.UTF8.GetString(bytes); } }
	}

	public class Sprite : Object
	{
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit) { return new Sprite { name = texture?.name }; }
	}
}
