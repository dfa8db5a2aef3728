// Stand-in for the Unity 4 engine (namespace UnityEngine): vectors, Mathf, the orthographic camera
// and the raycast against box colliders that the scripts use. No rotation is taken into account.
using System;
using System.Globalization;

namespace UnityEngine {

public struct Vector3 {
	public float x;
	public float y;
	public float z;

	public Vector3 (float x, float y, float z) {
		this.x = x;
		this.y = y;
		this.z = z;
	}

	public static Vector3 zero { get { return new Vector3(0, 0, 0); } }

	/// <summary>
	/// Any index other than 0 or 1 gives z here, unlike Unity, which throws for an index outside 0
	/// to 2.
	/// </summary>
	public float this[int index] { get { return index == 0 ? x : index == 1 ? y : z; } }

	public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
	public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
	public static Vector3 operator * (Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
	public static Vector3 operator / (Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }

	public static float Distance (Vector3 a, Vector3 b) {
		Vector3 d = a - b;
		return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
	}

	public override string ToString () {
		return string.Format(CultureInfo.InvariantCulture, "({0:0.###}, {1:0.###}, {2:0.###})", x, y, z);
	}
}

public struct Vector2 {
	public float x;
	public float y;

	public Vector2 (float x, float y) {
		this.x = x;
		this.y = y;
	}

	public static implicit operator Vector3 (Vector2 v) {
		return new Vector3(v.x, v.y, 0);
	}
}

public static class Mathf {
	public const float PI = (float)Math.PI;
	public const float Infinity = float.PositiveInfinity;

	public static float Floor (float f) { return (float)Math.Floor(f); }
	public static float Clamp (float value, float min, float max) { return Math.Min(Math.Max(value, min), max); }

	// A critically damped spring towards target that takes about smoothTime to get there.
	public static float SmoothDamp (float current, float target, ref float currentVelocity, float smoothTime) {
		float omega = 2f / Math.Max(0.0001f, smoothTime);
		float x = omega * Time.deltaTime;
		float exp = 1f / (1f + x + 0.48f * x * x + 0.235f * x * x * x);
		float change = current - target;
		float temp = (currentVelocity + omega * change) * Time.deltaTime;
		currentVelocity = (currentVelocity - omega * temp) * exp;
		// There is no maximum speed and no guard against overshooting the target, both of which
		// Unity's SmoothDamp applies.
		return target + (change + temp) * exp;
	}
}

public struct Ray {
	public Vector3 origin;
	public Vector3 direction;

	public Ray (Vector3 origin, Vector3 direction) {
		this.origin = origin;
		this.direction = direction;
	}
}

public struct RaycastHit {
	public Collider collider;
	public float distance;
}

public struct Bounds {
	public Vector3 center;
	public Vector3 extents;
}

// A box collider: size in its own units, scaled by localScale.
public class Collider : Component {
	public Vector3 size = new Vector3(1, 1, 1);

	public Bounds bounds {
		get {
			Vector3 s = transform.localScale;
			// Only the object's own localScale is used, not its parents' scale or any rotation,
			// unlike Unity's world-space bounds.
			return new Bounds { center = transform.position, extents = new Vector3(size.x * s.x, size.y * s.y, size.z * s.z) / 2 };
		}
	}
}

// An orthographic camera looking along +z.
public class Camera : Component {
	public float orthographicSize = 5;
	/// <summary>
	/// These are fixed at 1920 by 1080 here, while Unity reads them from the screen or the camera's
	/// viewport.
	/// </summary>
	public float pixelWidth = 1920;
	public float pixelHeight = 1080;

	public Ray ScreenPointToRay (Vector3 position) {
		float unidad = 2 * orthographicSize / pixelHeight;
		Vector3 c = transform.position;
		return new Ray(new Vector3(c.x + (position.x - pixelWidth / 2) * unidad, c.y + (position.y - pixelHeight / 2) * unidad, c.z), new Vector3(0, 0, 1));
	}
}

public static class Physics {
	// The nearest active collider on a layer in layerMask that the ray meets within maxDistance.
	public static bool Raycast (Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask) {
		hitInfo = new RaycastHit { distance = maxDistance };
		foreach (GameObject o in Scene.objects) {
			Collider c = o.collider;
			float d;
			if (c && o.activeInHierarchy && (layerMask & (1 << o.layer)) != 0 && Entrada(ray, c.bounds, out d) && d <= hitInfo.distance)
				hitInfo = new RaycastHit { collider = c, distance = d };
		}
		return hitInfo.collider;
	}

	// Where the ray enters the box, by the slab method.
	static bool Entrada (Ray ray, Bounds b, out float entrada) {
		entrada = 0;
		float salida = float.PositiveInfinity;
		for (int i = 0; i < 3; i++) {
			float o = ray.origin[i], d = ray.direction[i];
			float lo = b.center[i] - b.extents[i], hi = b.center[i] + b.extents[i];
			if (d == 0) {
				if (o < lo || o > hi) return false;
				continue;
			}
			float t1 = (lo - o) / d, t2 = (hi - o) / d;
			entrada = Math.Max(entrada, Math.Min(t1, t2));
			salida = Math.Min(salida, Math.Max(t1, t2));
		}
		return entrada <= salida;
	}
}
}
