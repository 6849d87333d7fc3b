// Stand-in for Unity's engine (UnityEngine): the built-in components and assets that the game's
// scripts use. Art and sound are named placeholders; what a player would hear or see is printed.
namespace UnityEngine
{
	public class Texture2D : Object
	{
	}

	public class Material : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		public void Play()
		{
			Engine.Say("sound " + (clip == null ? "(none)" : clip.name) + " from " + name);
		}

		public void Stop()
		{
		}
	}

	public class Animation : Behaviour
	{
		public void Play(string animation)
		{
			Engine.Say("animation " + animation + " on " + name);
		}
	}

	public class Light : Behaviour
	{
	}

	public class Renderer : Component
	{
		public Material material;
	}

	public class ParticleEmitter : Component
	{
		public bool emit;
	}

	public class TextMesh : Component
	{
		public string text;
	}

	/// <summary>
	/// A box with its centre at the object's position and the object's scale as its size.
	/// </summary>
	public class Collider : Behaviour
	{
		public bool isTrigger;

		internal bool Overlaps(Collider other)
		{
			for (int axis = 0; axis < 3; axis++)
			{
				float gap = Mathf.Abs(transform.position[axis] - other.transform.position[axis]);
				if (gap * 2 >= Mathf.Abs(transform.localScale[axis]) + Mathf.Abs(other.transform.localScale[axis]))
					return false;
			}
			return true;
		}

		/// <summary>
		/// How far along the ray it enters the box; a ray that starts inside does not hit it.
		/// </summary>
		internal float Entry(Ray ray)
		{
			float near = float.NegativeInfinity;
			float far = float.PositiveInfinity;
			for (int axis = 0; axis < 3; axis++)
			{
				float half = Mathf.Abs(transform.localScale[axis]) / 2;
				float min = (transform.position[axis] - half - ray.origin[axis]) / ray.direction[axis];
				float max = (transform.position[axis] + half - ray.origin[axis]) / ray.direction[axis];
				if (float.IsNaN(min) || float.IsNaN(max))
					return float.PositiveInfinity;
				near = System.Math.Max(near, System.Math.Min(min, max));
				far = System.Math.Min(far, System.Math.Max(min, max));
			}
			return near <= far && near > 0 ? near : float.PositiveInfinity;
		}
	}

	public class Camera : Behaviour
	{
		/// <summary>
		/// The enabled camera on the object tagged "MainCamera".
		/// </summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject o in Engine.objects)
				{
					Camera camera = o.GetComponent<Camera>();
					if (o.tag == "MainCamera" && camera != null && camera.enabled)
						return camera;
				}
				return null;
			}
		}

		/// <summary>
		/// From the camera through a screen point in pixels, with a 60 degree vertical view.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			float scale = Mathf.Tan(Mathf.PI / 6) / (Screen.height / 2f);
			Vector3 local = new Vector3((position.x - Screen.width / 2f) * scale, (position.y - Screen.height / 2f) * scale, 1);
			return new Ray { origin = transform.position, direction = (transform.rotation * local).normalized };
		}
	}

	public struct Ray
	{
		public Vector3 origin;

		public Vector3 direction;
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		/// <summary>
		/// The nearest enabled collider whose box the ray enters within the distance.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = default(RaycastHit);
			foreach (GameObject o in Engine.objects)
			{
				Collider collider = o.GetComponent<Collider>();
				if (collider == null || !collider.enabled)
					continue;
				float entry = collider.Entry(ray);
				if (entry <= distance)
				{
					distance = entry;
					hitInfo.collider = collider;
				}
			}
			return hitInfo.collider != null;
		}
	}
}
