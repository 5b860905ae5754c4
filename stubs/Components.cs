/*
 * Stand-in for Unity's built-in components, not Unity itself: box colliders and rays (each box is
 * its size times the world scale, centred on its object and axis-aligned), a pinhole camera,
 * sound (a clip is a blank placeholder with a name and a length; a sound played prints
 * "sound: NAME"), and renderers, materials and textures that only hold their values.
 */
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Behaviour
	{
		internal virtual Vector3 half { get { return Vector3.zero; } }
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;

		internal override Vector3 half
		{
			// The box ignores rotation and has no centre offset, so it stays axis-aligned on the
			// object's position, unlike Unity, where a box collider turns with its transform.
			get { Vector3 s = Vector3.Scale(size, transform.lossyScale) / 2; return new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)); }
		}
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
		public bool useGravity = true;
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
		public Transform transform { get { return collider.transform; } }
	}

	public struct LayerMask
	{
		public int value;
		public static implicit operator int(LayerMask mask) { return mask.value; }
		public static implicit operator LayerMask(int value) { return new LayerMask { value = value }; }
	}

	public static class Physics
	{
		internal static List<Collider> Colliders()
		{
			List<Collider> all = new List<Collider>();
			foreach (GameObject go in Engine.objects)
				if (go.running)
					foreach (Component c in go.components)
						if (c is Collider k && k.enabled) all.Add(k);
			return all;
		}

		/// <summary>
		/// Mask -1 takes every layer here, unlike Unity, whose default mask leaves out the Ignore
		/// Raycast layer.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) { return Raycast(ray, out hitInfo, maxDistance, -1); }

		// The nearest box that the ray enters within maxDistance; a box that holds the origin is
		// not hit.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = new RaycastHit { distance = maxDistance };
			foreach (Collider c in Colliders())
			{
				if ((layerMask & (1 << c.gameObject.layer)) == 0) continue;
				Vector3 o = ray.origin - c.transform.position, h = c.half;
				float[] oo = { o.x, o.y, o.z }, dd = { ray.direction.x, ray.direction.y, ray.direction.z }, hh = { h.x, h.y, h.z };
				float near = float.MinValue, far = float.MaxValue;
				for (int i = 0; i < 3; i++)
				{
					if (dd[i] == 0) { if (Math.Abs(oo[i]) > hh[i]) far = -1; continue; }
					float a = (-hh[i] - oo[i]) / dd[i], b = (hh[i] - oo[i]) / dd[i];
					near = Math.Max(near, Math.Min(a, b));
					far = Math.Min(far, Math.Max(a, b));
				}
				if (near > 0 && near <= far && near < hitInfo.distance)
					hitInfo = new RaycastHit { collider = c, distance = near };
			}
			return hitInfo.collider != null;
		}

		public static Collider[] OverlapSphere(Vector3 position, float radius)
		{
			return Colliders().FindAll(c =>
			{
				Vector3 d = c.transform.position - position, h = c.half;
				Vector3 o = new Vector3(Math.Max(Math.Abs(d.x) - h.x, 0), Math.Max(Math.Abs(d.y) - h.y, 0), Math.Max(Math.Abs(d.z) - h.z, 0));
				return o.magnitude <= radius;
			}).ToArray();
		}
	}

	// A pinhole camera on its object's transform, with a 60 degree view on an 800 by 600 screen.
	public class Camera : Behaviour
	{
		/// <summary>
		/// Screen size and view angle are fixed here, unlike Unity, which takes them from the
		/// screen and the camera's fieldOfView.
		/// </summary>
		public const float width = 800, height = 600;
		const float focal = 519.6f;

		public static Camera main
		{
			get
			{
				foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
					if (go.GetComponent<Camera>() != null) return go.GetComponent<Camera>();
				return null;
			}
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(transform.position, transform.rotation * new Vector3((position.x - width / 2) / focal, (position.y - height / 2) / focal, 1));
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 p = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			return new Vector3(width / 2 + focal * p.x / p.z, height / 2 + focal * p.y / p.z, p.z);
		}
	}

	public class AudioClip : Object
	{
		public float length;
		public AudioClip(string name, float length) { this.name = name; this.length = length; }
	}

	public class AudioListener : Behaviour
	{
		public static float volume = 1;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool mute;
		float until;

		public bool isPlaying { get { return clip != null && Time.time < until; } }

		public void Play()
		{
			if (clip == null) return;
			until = Time.time + clip.length;
			PlayOneShot(clip);
		}

		public void PlayOneShot(AudioClip clip)
		{
			if (clip != null && !mute && AudioListener.volume > 0) Console.WriteLine("sound: " + clip.name);
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class MeshRenderer : Renderer { }

	public class SpriteRenderer : Renderer
	{
		public Color color = Color.white;
	}

	public class MeshFilter : Component { }

	public class Animation : Behaviour
	{
		public string playing;
		/// <summary>
		/// Always returns true and only records the name, unlike Unity, which returns false when
		/// the animation cannot be played.
		/// </summary>
		public bool Play(string animation) { playing = animation; return true; }
	}

	public class Material : Object { }

	public class Texture : Object { }

	public class Texture2D : Texture { }

	public class MovieTexture : Texture
	{
		public bool isPlaying;
		public void Play() { isPlaying = true; }
	}

	public class Projector : Behaviour
	{
		public Material material;
	}

	public class CanvasRenderer : Component
	{
		public Material material;
		public Texture texture;
		public void SetMaterial(Material material, Texture texture) { this.material = material; this.texture = texture; }
	}
}
