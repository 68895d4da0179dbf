// Plain stand-in for the Unity engine, which can't be had here: only the members that are called.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

#pragma warning disable 660, 661
namespace UnityEngine {
	public class Object {
		internal const BindingFlags Tutti = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
		bool distrutto;

		static bool Vivo(Object o) {
			return !(o is null) && !o.distrutto;
		}
		// A destroyed object equals null.
		public static bool operator ==(Object a, Object b) {
			return !(Vivo(a) || Vivo(b)) || ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) {
			return !(a == b);
		}
		// References between the copied components point at the copies.
		public static GameObject Instantiate(GameObject originale) {
			GameObject copia = new GameObject();
			foreach (Component c in originale.componenti) {
				Component k = (Component)c.MemberwiseClone();
				k.gameObject = copia;
				copia.componenti.Add(k);
			}
			foreach (Component k in copia.componenti)
				foreach (FieldInfo f in k.GetType().GetFields(Tutti)) {
					int i = originale.componenti.IndexOf(f.GetValue(k) as Component);
					if (i >= 0)
						f.SetValue(k, copia.componenti[i]);
				}
			return copia;
		}
		/// <summary>
		/// Flags only this object, and does so at once; Unity delays destruction to the end of the
		/// frame and destroys a game object's components with it.
		/// </summary>
		public static void Destroy(Object o) {
			o.distrutto = true;
		}
	}

	public class GameObject : Object {
		internal List<Component> componenti = new List<Component>();

		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			componenti.Add(c);
			return c;
		}
		public T GetComponent<T>() where T : Component {
			return componenti.Find(c => c is T) as T;
		}
		/// <summary>
		/// Here a message that no component handles does nothing; Unity reports an error by
		/// default.
		/// </summary>
		public void SendMessage(string nome, object valore = null) {
			foreach (Component c in componenti) {
				MethodInfo m = c.GetType().GetMethod(nome, Tutti);
				if (m != null)
					m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { valore });
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
	}

	public class MonoBehaviour : Component {
		// Runs the whole coroutine at once.
		public void StartCoroutine(string nome) {
			IEnumerator e = (IEnumerator)GetType().GetMethod(nome, Tutti).Invoke(this, null);
			while (e.MoveNext()) {
			}
		}
	}

	public static class Random {
		static System.Random generatore = new System.Random();

		public static int seed {
			set { generatore = new System.Random(value); }
		}
		/// <summary>
		/// Never returns max here; Unity's float Range includes it.
		/// </summary>
		public static float Range(float min, float max) {
			return min + (float)generatore.NextDouble() * (max - min);
		}
	}

	public class AnimationCurve {
		float t0, v0, t1, v1;

		public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd) {
			return new AnimationCurve { t0 = timeStart, v0 = valueStart, t1 = timeEnd, v1 = valueEnd };
		}
		public float Evaluate(float time) {
			return v0 + (v1 - v0) * System.Math.Clamp((time - t0) / (t1 - t0), 0, 1);
		}
	}
}
