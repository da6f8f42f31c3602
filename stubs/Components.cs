// Stand-in for the engine's components and assets. Nothing is drawn or heard: each keeps the
// state that the scripts set and read (visible, colour, playing, emitting, ...).
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public enum QueueMode { CompleteOthers }

	public class Texture : Object { }

	public class AnimationClip : Object { }

	public class Material : Object {
		public Color color = new Color(1, 1, 1, 1);
		public Texture mainTexture;

		/// <summary>Nothing is drawn, so a texture's offset changes nothing.</summary>
		public void SetTextureOffset(string propertyName, Vector2 offset) { }
	}

	public class Renderer : Component {
		public bool enabled = true;
		public Material material = new Material();
	}

	public class TextMesh : Component {
		public string text = "";
	}

	public class ParticleEmitter : Component {
		public bool emit;
	}

	public class Rigidbody : Component {
		public bool freezeRotation;
	}

	public class AudioSource : Component {
		public float pitch = 1;
		public float volume = 1;
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }
		public void PlayDelayed(float delay) { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void Pause() { isPlaying = false; }
	}

	/// <summary>Plays named clips; each clip lasts one second of game time.</summary>
	public class Animation : Component {
		string clip;
		float end;
		readonly Queue<string> queued = new Queue<string>();

		public void Play(string animation) {
			queued.Clear();
			clip = animation;
			end = Time.timeSinceLevelLoad + 1;
		}

		public void CrossFade(string animation, float fadeLength = 0.3f) { Play(animation); }

		/// <summary>Starts the clip once the playing ones have ended.</summary>
		public void CrossFadeQueued(string animation, float fadeLength, QueueMode queue) {
			Advance();
			if (clip == null) Play(animation);
			else queued.Enqueue(animation);
		}

		public bool IsPlaying(string name) {
			Advance();
			return clip == name;
		}

		void Advance() {
			while (clip != null && Time.timeSinceLevelLoad >= end) {
				clip = queued.Count > 0 ? queued.Dequeue() : null;
				end += 1;
			}
		}
	}

	public struct Ray {
		public Vector3 origin;
		public Ray(Vector3 origin) { this.origin = origin; }
	}

	public struct RaycastHit { }

	/// <summary>
	/// A box collider: the transform's position is its centre and its scale its size. Every
	/// collider is a trigger.
	/// </summary>
	public class Collider : Component {
		public bool enabled = true;

		/// <summary>True when the ray, which runs along +z, crosses this enabled box within maxDistance.</summary>
		public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) {
			hitInfo = new RaycastHit();
			var p = transform.position;
			var s = transform.localScale;
			return Live && Math.Abs(ray.origin.x - p.x) * 2 <= Math.Abs(s.x) && Math.Abs(ray.origin.y - p.y) * 2 <= Math.Abs(s.y)
				&& p.z + Math.Abs(s.z) / 2 >= ray.origin.z && p.z - Math.Abs(s.z) / 2 <= ray.origin.z + maxDistance;
		}

		internal bool Live { get { return enabled && gameObject.activeSelf; } }

		internal bool Overlaps(Collider other) {
			Vector3 a = transform.position, b = other.transform.position;
			Vector3 sa = transform.localScale, sb = other.transform.localScale;
			return Near(a.x, b.x, sa.x, sb.x) && Near(a.y, b.y, sa.y, sb.y) && Near(a.z, b.z, sa.z, sb.z);
		}

		static bool Near(float a, float b, float sizeA, float sizeB) {
			return sizeA != 0 && sizeB != 0 && Math.Abs(a - b) * 2 < Math.Abs(sizeA) + Math.Abs(sizeB);
		}
	}

	/// <summary>The camera looks along +z from z = -1000; a screen point is a world (x, y).</summary>
	public class Camera {
		public static readonly Camera main = new Camera();

		public Ray ScreenPointToRay(Vector2 position) { return new Ray(new Vector3(position.x, position.y, -1000)); }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenu : Attribute {
		public AddComponentMenu(string menuName) { }
	}
}
