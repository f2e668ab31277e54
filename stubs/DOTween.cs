// Stand-in for DOTween (DG.Tweening): tweens that the frame loop advances over game time,
// with delay, endless loops, sequences and an OnComplete callback when a tween ends.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DG.Tweening
{
	public delegate void TweenCallback();
	public delegate T DOGetter<out T>();
	public delegate void DOSetter<in T>(T pNewValue);

	public class Tween
	{
		internal float m_Delay, m_Duration, m_Elapsed;
		internal int m_Loops = 1;
		internal bool m_Playing = true, m_Killed, m_Begun;
		internal TweenCallback m_OnComplete;
		internal Transform m_Target;

		public void Kill()
		{
			m_Killed = true;
		}

		/// Advances by dt; returns the time left over once the tween ended, or -1 while it runs.
		internal virtual float Advance(float dt)
		{
			m_Elapsed += dt;
			if (m_Elapsed < m_Delay) return -1f;
			if (!m_Begun)
			{
				m_Begun = true;
				Begin();
			}
			float t = m_Duration <= 0f ? 1f : (m_Elapsed - m_Delay) / m_Duration;
			if (t < 1f)
			{
				Apply(t);
				return -1f;
			}
			Apply(1f);
			if (m_Loops < 0)
			{
				m_Elapsed = m_Delay;
				return -1f;
			}
			float left = m_Elapsed - m_Delay - m_Duration;
			if (m_OnComplete != null) m_OnComplete();
			return left;
		}

		internal void Rewind()
		{
			m_Elapsed = 0f;
		}

		internal virtual void Begin() { }
		internal virtual void Apply(float t) { }

		internal virtual bool TargetGone { get { return !ReferenceEquals(m_Target, null) && m_Target == null; } }
	}

	public class Tweener : Tween
	{
		internal Action m_Begin;
		internal Action<float> m_Apply;

		internal override void Begin() { m_Begin(); }
		internal override void Apply(float t) { m_Apply(t); }
	}

	public class Sequence : Tween
	{
		readonly List<Tween> m_Tweens = new List<Tween>();
		int m_Index;
		int m_Restarts;

		public Sequence Append(Tween t)
		{
			DOTween.s_Tweens.Remove(t);
			m_Tweens.Add(t);
			return this;
		}

		public void Pause() { m_Playing = false; }

		/// <summary>
		/// Both arguments are ignored here: the sequence and its tweens rewind to time zero,
		/// whereas DOTween's Restart honours includeDelay and changeDelayTo.
		/// </summary>
		public void Restart(bool includeDelay = true, float changeDelayTo = -1f)
		{
			m_Index = 0;
			m_Restarts++;
			foreach (Tween t in m_Tweens) t.Rewind();
			m_Playing = true;
			if (!DOTween.s_Tweens.Contains(this)) DOTween.s_Tweens.Add(this);
		}

		/// <summary>
		/// A sequence here ignores its own SetDelay and SetLoops, unlike DOTween, where both apply
		/// to the whole sequence.
		/// </summary>
		internal override float Advance(float dt)
		{
			int restarts = m_Restarts;
			while (m_Index < m_Tweens.Count)
			{
				float left = m_Tweens[m_Index].Advance(dt);
				if (m_Restarts != restarts) return -1f;
				if (left < 0f) return -1f;
				m_Index++;
				dt = left;
			}
			if (m_OnComplete != null) m_OnComplete();
			return dt;
		}

		internal override bool TargetGone { get { return m_Tweens.Any(t => t.TargetGone); } }
	}

	public static class DOTween
	{
		internal static readonly List<Tween> s_Tweens = new List<Tween>();

		public static Sequence Sequence()
		{
			var s = new Sequence();
			s_Tweens.Add(s);
			return s;
		}

		public static Tweener ToAlpha(DOGetter<Color> getter, DOSetter<Color> setter, float endValue, float duration)
		{
			Color from = default(Color);
			return Add(null, duration, () => from = getter(), t =>
			{
				Color c = from;
				c.a = Mathf.Lerp(from.a, endValue, t);
				setter(c);
			});
		}

		internal static Tweener Add(Transform target, float duration, Action begin, Action<float> apply)
		{
			var tw = new Tweener { m_Target = target, m_Duration = duration, m_Begin = begin, m_Apply = apply };
			s_Tweens.Add(tw);
			return tw;
		}

		internal static void Clear() { s_Tweens.Clear(); }

		/// Called by the frame loop. A tween whose target was destroyed is killed, as DOTween's safe mode does.
		internal static void Tick(float dt)
		{
			foreach (Tween t in s_Tweens.ToList())
			{
				if (t.m_Killed || t.TargetGone)
				{
					s_Tweens.Remove(t);
					continue;
				}
				if (!t.m_Playing) continue;
				if (t.Advance(dt) >= 0f) s_Tweens.Remove(t);
			}
		}
	}

	public static class ShortcutExtensions
	{
		/// <summary>
		/// elasticity is ignored here, while DOTween uses it to shape how far the punch swings
		/// back.
		/// </summary>
		public static Tweener DOPunchScale(this Transform target, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1f)
		{
			Vector3 from = Vector3.one;
			return DOTween.Add(target, duration, () => from = target.localScale, t =>
			{
				float wave = t >= 1f ? 0f : (float)(Math.Sin(Math.PI * t * (vibrato + 1)) * (1f - t));
				target.localScale = from + punch * wave;
			});
		}

		/// <summary>
		/// snapping is ignored here and in DOLocalMoveX, while DOTween rounds the values to
		/// integers when it is true.
		/// </summary>
		public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
		{
			Vector3 from = Vector3.one;
			return DOTween.Add(target, duration, () => from = target.localPosition, t =>
				target.localPosition = from + (endValue - from) * t);
		}

		public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false)
		{
			float from = 0f;
			return DOTween.Add(target, duration, () => from = target.localPosition.x, t =>
			{
				Vector3 p = target.localPosition;
				p.x = Mathf.Lerp(from, endValue, t);
				target.localPosition = p;
			});
		}
	}

	public static class TweenSettingsExtensions
	{
		public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
		{
			t.m_OnComplete = action;
			return t;
		}

		public static T SetDelay<T>(this T t, float delay) where T : Tween
		{
			t.m_Delay = delay;
			return t;
		}

		/// -1: endless.
		public static T SetLoops<T>(this T t, int loops) where T : Tween
		{
			// A count above one still plays a single pass here, while DOTween repeats the tween
			// that many times.
			t.m_Loops = loops;
			return t;
		}
	}
}
