// Stand-in for the Unity engine (UnityEngine): cameras, renderers, textures, the device's cameras, text, animation and sound.
// Nothing is drawn: a camera only maps screen, viewport and world coordinates; Texture2D keeps its pixels, rows bottom first.
using System.IO;
using System.Linq;
using StbImageSharp;
using StbImageWriteSharp;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		/// <summary>
		/// Unlike Unity, which returns the first enabled camera tagged MainCamera, this returns the
		/// first camera on any active object.
		/// </summary>
		public static Camera main => Host.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

		public Rect rect { get; set; } = new Rect(0, 0, 1, 1);

		public float orthographicSize { get; set; } = 5f;

		public float nearClipPlane { get; set; } = 0.3f;

		/// <summary>
		/// Assumes an orthographic camera and ignores its rotation, whereas Unity also handles
		/// perspective cameras.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			float w = rect.width * Screen.width, h = rect.height * Screen.height;
			float vx = (p.x - rect.x * Screen.width) / w, vy = (p.y - rect.y * Screen.height) / h;
			Vector3 c = transform.position;
			return new Vector3(c.x + (vx - 0.5f) * 2 * orthographicSize * w / h, c.y + (vy - 0.5f) * 2 * orthographicSize, c.z + p.z);
		}

		public Ray ScreenPointToRay(Vector3 p) => new Ray(ScreenToWorldPoint(p), Vector3.forward);

		public Vector3 ViewportToScreenPoint(Vector3 p) =>
			new Vector3((rect.x + p.x * rect.width) * Screen.width, (rect.y + p.y * rect.height) * Screen.height, p.z);
	}

	public class Renderer : Component
	{
		public Material material { get; set; }
	}

	public class MeshRenderer : Renderer
	{
	}

	public class SpriteRenderer : Renderer
	{
		public Color color { get; set; } = new Color(1, 1, 1);
	}

	public class Material : Object
	{
		public Texture mainTexture { get; set; }

		public Material(string name) => this.name = name;
	}

	public class Font : Object
	{
		public Font(string name) => this.name = name;
	}

	public class TextMesh : Component
	{
		public string text { get; set; } = "";

		public Font font { get; set; }

		public Color color { get; set; } = new Color(1, 1, 1);

		public float lineSpacing { get; set; } = 1f;
	}

	public class Texture : Object
	{
		public virtual int width { get; protected set; }

		public virtual int height { get; protected set; }
	}

	public enum TextureFormat { RGB24, ARGB32 }

	public class Texture2D : Texture
	{
		private Color[] pixels;

		public Texture2D(int width, int height) : this(width, height, TextureFormat.ARGB32, false)
		{
		}

		public Texture2D(int width, int height, TextureFormat format, bool mipChain)
		{
			this.width = width;
			this.height = height;
			pixels = new Color[width * height];
		}

		/// <summary>
		/// Never returns false, unlike Unity, which returns false for data it can't decode.
		/// </summary>
		public bool LoadImage(byte[] data)
		{
			ImageResult image = ImageResult.FromMemory(data, StbImageSharp.ColorComponents.RedGreenBlueAlpha);
			width = image.Width;
			height = image.Height;
			pixels = new Color[width * height];
			for (int y = 0; y < height; y++)
				for (int x = 0; x < width; x++)
				{
					int i = ((height - 1 - y) * width + x) * 4;
					pixels[y * width + x] = new Color(image.Data[i] / 255f, image.Data[i + 1] / 255f, image.Data[i + 2] / 255f, image.Data[i + 3] / 255f);
				}
			return true;
		}

		public Color[] GetPixels(int x, int y, int blockWidth, int blockHeight)
		{
			if (x < 0 || y < 0 || x + blockWidth > width || y + blockHeight > height)
				throw new System.ArgumentException("Texture rectangle is out of bounds");
			var block = new Color[blockWidth * blockHeight];
			for (int j = 0; j < blockHeight; j++)
				System.Array.Copy(pixels, (y + j) * width + x, block, j * blockWidth, blockWidth);
			return block;
		}

		public void SetPixels(Color[] colors) => pixels = (Color[])colors.Clone();

		public void Apply()
		{
		}

		public byte[] EncodeToPNG()
		{
			var data = new byte[width * height * 4];
			for (int y = 0; y < height; y++)
				for (int x = 0; x < width; x++)
				{
					Color c = pixels[y * width + x];
					int i = ((height - 1 - y) * width + x) * 4;
					data[i] = ToByte(c.r);
					data[i + 1] = ToByte(c.g);
					data[i + 2] = ToByte(c.b);
					data[i + 3] = ToByte(c.a);
				}
			using (var stream = new MemoryStream())
			{
				new ImageWriter().WritePng(data, width, height, StbImageWriteSharp.ColorComponents.RedGreenBlueAlpha, stream);
				return stream.ToArray();
			}
		}

		private static byte ToByte(float f) => (byte)(Mathf.Clamp01(f) * 255 + 0.5f);
	}

	public struct WebCamDevice
	{
		public string name { get; internal set; }

		public bool isFrontFacing { get; internal set; }
	}

	public class WebCamTexture : Texture
	{
		private readonly int requestedWidth, requestedHeight;

		public static WebCamDevice[] devices => new[]
		{
			new WebCamDevice { name = "Camera 0", isFrontFacing = false },
			new WebCamDevice { name = "Camera 1", isFrontFacing = true }
		};

		public string deviceName { get; }

		public bool isPlaying { get; private set; }

		public int videoRotationAngle => 0;

		public WebCamTexture(string deviceName, int requestedWidth, int requestedHeight)
		{
			this.deviceName = deviceName;
			this.requestedWidth = requestedWidth;
			this.requestedHeight = requestedHeight;
			width = height = 16;
		}

		public void Play()
		{
			width = requestedWidth;
			height = requestedHeight;
			isPlaying = true;
		}

		public void Stop() => isPlaying = false;
	}

	public class WWW
	{
		private readonly string url;

		public WWW(string url) => this.url = url;

		public bool isDone => true;

		public void LoadImageIntoTexture(Texture2D texture) => texture.LoadImage(File.ReadAllBytes(url.Substring("file://".Length)));
	}

	public class AnimationState
	{
		public float time { get; set; }
	}

	public class Animation : Behaviour
	{
		private string playing;

		/// <summary>
		/// Each lookup gives a new state, so a time set on it is lost.
		/// </summary>
		public AnimationState this[string name] => new AnimationState();

		/// <summary>
		/// Nothing advances. IsPlaying stays true until Stop or another Play, whereas in Unity it
		/// turns false when the clip ends.
		/// </summary>
		public bool Play(string animation)
		{
			playing = animation;
			return true;
		}

		public void Stop() => playing = null;

		public bool IsPlaying(string name) => playing == name;
	}

	public class Animator : Behaviour
	{
	}

	public class AudioSource : Behaviour
	{
		public void Play() => Host.Record("sound: " + name);
	}
}
