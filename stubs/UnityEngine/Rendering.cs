// Stand-in for the Unity engine (UnityEngine): renderers, materials, meshes, textures, GUI elements and the camera, as plain data holders.
namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;

		public Material sharedMaterial;
	}

	public class Material : Object
	{
		public Texture mainTexture;

		public Color color = Color.white;
	}

	public class Mesh : Object
	{
		Vector3[] _vertices = new Vector3[0];

		public Vector3[] vertices
		{
			get { return (Vector3[])_vertices.Clone(); }
			set { _vertices = (Vector3[])value.Clone(); }
		}
	}

	public class MeshFilter : Component
	{
		public Mesh mesh;

		public Mesh sharedMesh
		{
			get { return mesh; }
		}

		internal override void OnCloned()
		{
			if (mesh != null)
			{
				mesh = new Mesh { name = mesh.name, vertices = mesh.vertices };
			}
		}
	}

	public class Texture : Object
	{
		public int width;

		public int height;
	}

	public class Texture2D : Texture
	{
		Color[] _pixels;

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}

		public void SetPixel(int x, int y, Color color)
		{
			_pixels ??= new Color[width * height];
			_pixels[y * width + x] = color;
		}

		/// <summary>
		/// The body is empty here. In Unity, Apply uploads the pixels set so far to the graphics
		/// card.
		/// </summary>
		public void Apply()
		{
		}
	}

	public class TextAsset : Object
	{
	}

	public class TextMesh : Component
	{
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;

		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);

		public Texture texture;
	}

	public class GUIText : Behaviour
	{
		public Material material = new Material();
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;

		public bool orthographic;

		public Color backgroundColor;

		// The enabled camera of an active object tagged MainCamera, else the first one found.
		public static Camera main
		{
			get
			{
				Camera first = null;
				foreach (GameObject go in PlayerLoop.objects)
				{
					if (!go.live)
					{
						continue;
					}
					foreach (Component c in go.components)
					{
						if (c is Camera cam && cam.enabled && !cam.dying)
						{
							if (go.tag == "MainCamera")
							{
								return cam;
							}
							// Falling back to an untagged camera differs from Unity, where
							// Camera.main is null when no enabled camera is tagged MainCamera.
							first ??= cam;
						}
					}
				}
				return first;
			}
		}

		public static void SetupCurrent(Camera cur)
		{
		}

		// Orthographic: screen origin bottom-left, the ray points along +z from the camera plane.
		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 p = transform.position;
			float unit = 2f * orthographicSize / Screen.height;
			Vector3 origin = new Vector3(p.x + (position.x - Screen.width * 0.5f) * unit, p.y + (position.y - Screen.height * 0.5f) * unit, p.z);
			return new Ray(origin, new Vector3(0f, 0f, 1f));
		}
	}
}
