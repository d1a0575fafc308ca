// Stand-in for the Unity engine (old 3.x/4.x API), not the engine and no renderer: cameras,
// renderers and placeholder assets that have a name and a size, with only the members that the
// game's scripts and the example call.
namespace UnityEngine
{
	public class Material : Object
	{
		public Color color = Color.white;

		public Material(string name)
		{
			this.name = name;
		}
	}

	public class Texture : Object
	{
		public int width { get; protected set; }
		public int height { get; protected set; }
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	public class Font : Object
	{
		public Font(string name)
		{
			this.name = name;
		}
	}

	public class Renderer : Component
	{
		public Material material;

		/// <summary>True while an enabled camera sees the object's position.</summary>
		public bool isVisible
		{
			get
			{
				if (!gameObject.live)
					return false;
				foreach (GameObject other in Engine.objects)
				{
					Camera camera = other.camera;
					if (camera != null && camera.enabled && other.live && camera.Sees(transform.position))
						return true;
				}
				return false;
			}
		}
	}

	public class Camera : Behaviour
	{
		const float fieldOfView = 60;
		const float nearClipPlane = 0.3f;
		const float farClipPlane = 1000;
		Matrix4x4 custom;
		bool hasCustom;

		/// <summary>Perspective from the field of view and the screen's aspect, until a script sets its own.</summary>
		public Matrix4x4 projectionMatrix
		{
			get
			{
				if (hasCustom)
					return custom;
				float f = 1 / Mathf.Tan(fieldOfView * Mathf.Deg2Rad / 2), aspect = (float)Screen.width / Screen.height;
				float near = nearClipPlane, far = farClipPlane;
				return Matrix4x4.Rows(
					f / aspect, 0, 0, 0,
					0, f, 0, 0,
					0, 0, -(far + near) / (far - near), -2 * far * near / (far - near),
					0, 0, -1, 0);
			}
			set
			{
				custom = value;
				hasCustom = true;
			}
		}

		/// <summary>Back to the perspective from the field of view and the screen's aspect.</summary>
		public void ResetProjectionMatrix()
		{
			hasCustom = false;
		}

		/// <summary>Camera space looks down -z, as the engine's does.</summary>
		public Matrix4x4 worldToCameraMatrix
		{
			get { return Matrix4x4.Rows(1, 0, 0, 0, 0, 1, 0, 0, 0, 0, -1, 0, 0, 0, 0, 1) * transform.localToWorldMatrix.inverse; }
		}

		internal bool Sees(Vector3 position)
		{
			Vector4 clip = projectionMatrix * (worldToCameraMatrix * new Vector4(position.x, position.y, position.z, 1));
			return clip.w > 0 && Mathf.Abs(clip.x) <= clip.w && Mathf.Abs(clip.y) <= clip.w && Mathf.Abs(clip.z) <= clip.w;
		}
	}

	/// <summary>Text at its transform's viewport position.</summary>
	public class GUIText : Behaviour
	{
		public string text = "";
		public Font font;
	}

	/// <summary>A texture centred on its transform's viewport position, as large as its localScale of the screen.</summary>
	public class GUITexture : Behaviour
	{
		public Texture texture;

		public bool HitTest(Vector3 screenPosition)
		{
			Vector3 centre = transform.position, scale = transform.localScale;
			return Mathf.Abs(screenPosition.x / Screen.width - centre.x) <= scale.x / 2 && Mathf.Abs(screenPosition.y / Screen.height - centre.y) <= scale.y / 2;
		}
	}

	public class TextMesh : Component
	{
		public string text = "";
	}
}
