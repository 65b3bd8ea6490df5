// Stand-in for the LeanTween tween library: moveX and moveY slide a RectTransform's anchored
// position to a value, linearly, frame by frame, after the tween's delay. The ease is only kept.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public enum LeanTweenType { easeSpring, easeOutBack }

public class LTDescr {
	internal RectTransform target;
	internal int axis;
	internal float from, to, time, delay, passed;
	public LeanTweenType ease;

	public LTDescr setEase (LeanTweenType ease) { this.ease = ease; return this; }
	public LTDescr setDelay (float delay) { this.delay = delay; return this; }
}

public static class LeanTween {
	internal static readonly List<LTDescr> tweens = new List<LTDescr>();

	public static LTDescr moveX (RectTransform target, float to, float time) { return move(target, 0, to, time); }
	public static LTDescr moveY (RectTransform target, float to, float time) { return move(target, 1, to, time); }

	static LTDescr move (RectTransform target, int axis, float to, float time) {
		var tween = new LTDescr { target = target, axis = axis, to = to, time = time };
		tweens.Add(tween);
		return tween;
	}

	// The start value is read when the delay is over, as the tween begins.
	internal static void update () {
		foreach (var tween in tweens.ToList()) {
			bool begins = tween.passed <= tween.delay;
			tween.passed += Time.deltaTime;
			if (tween.passed <= tween.delay) continue;
			var position = tween.target.anchoredPosition3D;
			if (begins) tween.from = tween.axis == 0 ? position.x : position.y;
			float done = Math.Min(1, (tween.passed - tween.delay) / tween.time);
			float value = tween.from + (tween.to - tween.from) * done;
			if (tween.axis == 0) position.x = value; else position.y = value;
			tween.target.anchoredPosition3D = position;
			if (done >= 1) tweens.Remove(tween);
		}
	}
}
