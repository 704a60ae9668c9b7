// Stand-in for the Unity engine (not the engine itself): the camera, the GUI layer and its elements,
// textures and Resources.Load. Nothing is drawn; the rectangles are worked out as the engine does.
using System;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float fieldOfView { get; set; } = 60;

		public static Camera main => GameObject.all
			.Where(o => o.tag == "MainCamera" && o.activeInHierarchy)
			.Select(o => o.GetComponent<Camera>())
			.FirstOrDefault(c => c != null && c.enabled);
	}

	public class GUILayer : Behaviour
	{
		/// <summary>The active GUITexture nearest the front (highest z) whose rectangle holds the point, else null.</summary>
		public GUIElement HitTest(Vector3 screenPosition) => GameObject.all
			.Where(o => o.activeInHierarchy)
			.Select(o => o.GetComponent<GUITexture>())
			.Where(t => t != null && t.enabled && t.HitTest(screenPosition))
			.OrderByDescending(t => t.transform.position.z)
			.FirstOrDefault();
	}

	public class GUIElement : Behaviour { }

	public class GUITexture : GUIElement
	{
		public Texture texture { get; set; }
		public Rect pixelInset { get; set; }
		public Color color { get; set; } = new Color(0.5f, 0.5f, 0.5f, 0.5f);

		/// <summary>The rectangle on screen, in pixels: the position and scale in screen fractions, plus pixelInset.</summary>
		public Rect GetScreenRect()
		{
			Vector3 p = transform.position, s = transform.localScale;
			float w = Screen.width, h = Screen.height;
			return new Rect(p.x * w - s.x * w / 2 + pixelInset.x, p.y * h - s.y * h / 2 + pixelInset.y,
				s.x * w + pixelInset.width, s.y * h + pixelInset.height);
		}

		public bool HitTest(Vector3 screenPosition) => GetScreenRect().Contains(screenPosition);
	}

	public class GUIText : GUIElement
	{
		public string text { get; set; } = "";
		public int fontSize { get; set; }
		public Color color { get; set; } = new Color(1, 1, 1, 1);
	}

	public class Texture : Object
	{
		public virtual int width { get; set; }
		public virtual int height { get; set; }
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public static class Resources
	{
		/// <summary>The texture Resources/path.png beside the program, its size read from the PNG header; else null.</summary>
		public static Object Load(string path)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");
			if (!File.Exists(file)) return null;
			byte[] png = File.ReadAllBytes(file);
			int BigEndian(int at) => png[at] << 24 | png[at + 1] << 16 | png[at + 2] << 8 | png[at + 3];
			return new Texture2D(BigEndian(16), BigEndian(20)) { name = Path.GetFileName(path) };
		}
	}
}
