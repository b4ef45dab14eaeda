using UnityEngine;
using UnityEngine.UI;

namespace welmedex_garririo_namespace
{
	/// <summary>
	/// The game's shared helper: each method finds its object by name and plays, shows, switches,
	/// moves or tweens it. SolbeRel and Zaman_Mughal reach the same methods under their own names.
	/// </summary>
	public class Welmedex_Garririo
	{
		public static void play_sound (string name)
		{
			GameObject.Find (name).GetComponent<AudioSource> ().Play ();
		}

		public static void stop_sound (string name)
		{
			GameObject.Find (name).GetComponent<AudioSource> ().Stop ();
		}

		public static void play_particle (string name)
		{
			GameObject.Find (name).GetComponent<ParticleSystem> ().Play ();
		}

		public static void stop_particle (string name)
		{
			GameObject.Find (name).GetComponent<ParticleSystem> ().Stop ();
		}

		public static void enable_Rnderer (string name)
		{
			GameObject.Find (name).GetComponent<Renderer> ().enabled = true;
		}

		public static void disable_Rnderer (string name)
		{
			GameObject.Find (name).GetComponent<Renderer> ().enabled = false;
		}

		/// <summary>
		/// A button that is off takes no taps.
		/// </summary>
		public static void enable_button (string name)
		{
			GameObject.Find (name).GetComponent<Button> ().enabled = true;
		}

		public static void disable_button (string name)
		{
			GameObject.Find (name).GetComponent<Button> ().enabled = false;
		}

		public static void enable_boxcollider (string name)
		{
			GameObject.Find (name).GetComponent<BoxCollider> ().enabled = true;
		}

		public static void disable_boxcollider (string name)
		{
			GameObject.Find (name).GetComponent<BoxCollider> ().enabled = false;
		}

		public static void enable_animator (string name)
		{
			GameObject.Find (name).GetComponent<Animator> ().enabled = true;
		}

		public static void disable_animator (string name)
		{
			GameObject.Find (name).GetComponent<Animator> ().enabled = false;
		}

		public static void change_sprite (string name, Sprite sprite)
		{
			GameObject.Find (name).GetComponent<SpriteRenderer> ().sprite = sprite;
		}

		public static void change_color (string name, Color32 color)
		{
			GameObject.Find (name).GetComponent<SpriteRenderer> ().color = color;
		}

		/// <summary>
		/// The child stays where it is and moves with its new parent from then on.
		/// </summary>
		public static void change_Parent (string child, string parent)
		{
			GameObject.Find (child).transform.parent = GameObject.Find (parent).transform;
		}

		public static void Set_Position (string name, float x, float y, float z)
		{
			GameObject.Find (name).transform.position = new Vector3 (x, y, z);
		}

		public static void HorizontalItween (string name, float x, float time)
		{
			iTween.MoveTo (GameObject.Find (name), iTween.Hash ("x", x, "time", time));
		}

		public static void VerticalItween (string name, float y, float time)
		{
			iTween.MoveTo (GameObject.Find (name), iTween.Hash ("y", y, "time", time));
		}

		public static void ItweenXY (string name, float x, float y, float time)
		{
			iTween.MoveTo (GameObject.Find (name), iTween.Hash ("x", x, "y", y, "time", time));
		}

		/// <summary>
		/// The bounce tweens take iTween's default second.
		/// </summary>
		public static void HorizontalItween_bounce (string name, float x)
		{
			iTween.MoveTo (GameObject.Find (name), iTween.Hash ("x", x, "easetype", iTween.EaseType.easeOutBounce));
		}

		public static void VerticalItween_bounce (string name, float y)
		{
			iTween.MoveTo (GameObject.Find (name), iTween.Hash ("y", y, "easetype", iTween.EaseType.easeOutBounce));
		}

		/// <summary>
		/// Bounces the Next button in to x.
		/// </summary>
		public static void nextItween (float x)
		{
			HorizontalItween_bounce ("next", x);
		}

		public static void ItweenSizeIncrease_xy (string name, float size, float time)
		{
			iTween.ScaleTo (GameObject.Find (name), iTween.Hash ("x", size, "y", size, "time", time));
		}

		public static void rotation (string name, float z, float time)
		{
			iTween.RotateTo (GameObject.Find (name), iTween.Hash ("z", z, "time", time));
		}

		/// <summary>
		/// Spins about z at that speed, the sign of z giving the way round, until iTween.Stop.
		/// </summary>
		public static void tyre_rotation (string name, float speed, float z)
		{
			iTween.RotateBy (GameObject.Find (name), iTween.Hash ("z", z, "speed", speed, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		}

		public static void Shake_Rotation (string name, float time)
		{
			iTween.ShakeRotation (GameObject.Find (name), iTween.Hash ("z", 10f, "time", time));
		}

		/// <summary>
		/// The indicators bob a short way back and forth to point at what to tap or drag next.
		/// </summary>
		public static void indicator_movement_x (string name)
		{
			Vector3 at = GameObject.Find (name).transform.position;
			indicator_movement_xy (name, at.x + 0.2f, at.y, 0.5f);
		}

		public static void indicator_movement_y (string name)
		{
			Vector3 at = GameObject.Find (name).transform.position;
			indicator_movement_xy (name, at.x, at.y + 0.2f, 0.5f);
		}

		public static void indicator_movement_xy (string name, float x, float y, float time)
		{
			iTween.MoveTo (GameObject.Find (name), iTween.Hash ("x", x, "y", y, "time", time, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		}

		public static void PathItween (string name, string path, float time)
		{
			iTween.MoveTo (GameObject.Find (name), iTween.Hash ("path", iTweenPath.GetPath (path), "time", time, "easetype", iTween.EaseType.linear));
		}

		/// <summary>
		/// Only an object that holds the Drag component follows the pointer.
		/// </summary>
		public static void AddDrag (string name)
		{
			GameObject target = GameObject.Find (name);
			if (target.GetComponent<Drag> () == null) {
				target.AddComponent<Drag> ();
			}
		}

		public static void DestroyDrag (GameObject target)
		{
			Object.Destroy (target.GetComponent<Drag> ());
		}
	}
}

namespace solberel_namespace
{
	public class SolbeRel : welmedex_garririo_namespace.Welmedex_Garririo
	{
	}
}

namespace zaman_mughal_namespace
{
	public class Zaman_Mughal : welmedex_garririo_namespace.Welmedex_Garririo
	{
	}
}
