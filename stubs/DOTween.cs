// Stand-in for DOTween (DG.Tweening): DOLocalMoveX and DOLocalMove run like an iTween move, on the
// object's local position and in scaled time, with SetDelay, SetEase (run as linear) and OnComplete;
// DOKill. Not the library itself.
using System.Linq;
using UnityEngine;

namespace DG.Tweening
{
	public delegate void TweenCallback();

	public enum Ease { OutBack }

	public class Tweener : MonoBehaviour
	{
		internal Vector3 to;
		internal float duration;
		float delay, elapsed;
		bool started;
		Vector3 from;
		TweenCallback onComplete;

		public Tweener SetDelay(float delay)
		{
			this.delay = delay;
			return this;
		}

		public Tweener SetEase(Ease ease)
		{
			return this;
		}

		public Tweener OnComplete(TweenCallback action)
		{
			onComplete = action;
			return this;
		}

		void Update()
		{
			elapsed += Time.deltaTime;
			if (elapsed < delay) return;
			if (!started)
			{
				started = true;
				from = transform.localPosition;
				// An axis that the tween leaves alone comes as NaN.
				to = new Vector3(float.IsNaN(to.x) ? from.x : to.x, float.IsNaN(to.y) ? from.y : to.y, float.IsNaN(to.z) ? from.z : to.z);
			}
			bool done = elapsed - delay >= duration - 1e-4f;
			transform.localPosition = done ? to : from + (to - from) * ((elapsed - delay) / duration);
			if (!done) return;
			Destroy(this);
			onComplete?.Invoke();
		}
	}

	public static class ShortcutExtensions
	{
		public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration)
		{
			return DOLocalMove(target, new Vector3(endValue, float.NaN, float.NaN), duration);
		}

		public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration)
		{
			Tweener tween = target.gameObject.AddComponent<Tweener>();
			tween.to = endValue;
			tween.duration = duration;
			return tween;
		}

		/// <summary>Kills the tweens of the target's object without completing them.</summary>
		public static void DOKill(this Component target)
		{
			foreach (Tweener tween in target.gameObject.components.OfType<Tweener>().ToArray()) Object.Destroy(tween);
		}
	}
}
