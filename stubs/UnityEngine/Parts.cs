// Stand-in for UnityEngine (Unity 4.x), continued: the physics, navigation, animation, sound and
// Android parts the scripts call, plainly, on the ground plane and with sphere colliders only.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component { }
	public class SphereCollider : Collider { public float radius = 0.5f; }
	public class Collision { public GameObject gameObject; }
	public struct RaycastHit { public Vector3 point, normal; public Collider collider; }
	public class Rigidbody : Component { public bool useGravity; public RigidbodyConstraints constraints; }
	[Flags] public enum RigidbodyConstraints { None, FreezePosition = 14, FreezeRotation = 112 }
	public class Renderer : Component { public bool enabled = true; }
	public class ParticleEmitter : Component { public bool emit = true; public void Emit() { } }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float pitch = 1;
		public void PlayOneShot(AudioClip clip, float volumeScale) { }
	}

	public class Animator : Behaviour
	{
		public Dictionary<string, bool> parameters = new Dictionary<string, bool>();
		public void SetBool(string name, bool value) { parameters[name] = value; }
		public void SetTrigger(string name) { parameters[name] = true; }
	}

	public static class Physics
	{
		/// <summary>The nearest sphere collider along the ray within distance, leaving out any that holds the origin.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			var d = direction.normalized;
			foreach (var s in Host.Colliders())
			{
				var toCentre = s.transform.position - origin;
				float along = Vector3.Dot(toCentre, d), r2 = s.radius * s.radius, off = toCentre.sqrMagnitude - along * along;
				if (toCentre.sqrMagnitude <= r2 || off > r2) continue;
				float t = along - (float)Math.Sqrt(r2 - off);
				if (t < 0 || t > distance) continue;
				distance = t;
				hitInfo.collider = s;
				hitInfo.point = origin + d * t;
				hitInfo.normal = (hitInfo.point - s.transform.position).normalized;
			}
			return hitInfo.collider;
		}
	}

	/// <summary>Moves its object straight to the destination on the ground plane, at speed per second.</summary>
	public class NavMeshAgent : Behaviour
	{
		public float speed, stoppingDistance;
		Vector3 target;
		bool going;
		public Vector3 destination { get { return target; } set { target = value; going = true; } }
		public bool SetDestination(Vector3 target) { destination = target; return true; }

		void Update()
		{
			var way = target - transform.position;
			way.y = 0;
			float left = way.magnitude;
			if (going && left > 0 && left >= stoppingDistance) transform.position += way * Math.Min(1, speed * Time.deltaTime / left);
		}
	}

	/// <summary>Reaches the Java class of that full name, here the plug-in's stand-in, and calls its methods by name.</summary>
	public class AndroidJavaObject
	{
		object target;
		public AndroidJavaObject(string className) { target = Activator.CreateInstance(Type.GetType(className)); }
		public void Call(string methodName, params object[] args) { Call<object>(methodName, args); }
		public T Call<T>(string methodName, params object[] args) { return (T)target.GetType().GetMethod(methodName).Invoke(target, args); }
	}
}

namespace UnityEngine.UI
{
	public class Slider : Behaviour { public float value; }
	public class Image : Behaviour { public Sprite sprite; }
	public class Text : Behaviour { public string text; }
}
