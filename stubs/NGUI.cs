// Stand-in for NGUI, the UI library: the widgets' fields the scripts set, and TweenScale, which
// scales its object in Update (PingPong goes back and forth).
using System;
using UnityEngine;

public class UILabel : MonoBehaviour { public string text; }

public class UISprite : MonoBehaviour { public string spriteName; }

public class UITexture : MonoBehaviour {}

public class UIButton : MonoBehaviour { public bool isEnabled = true; }

public static class NGUITools { public static float soundVolume = 1; }

public class UITweener : MonoBehaviour
{
	public enum Style { Once, Loop, PingPong }
	public Style style = Style.Once;
}

public class TweenScale : UITweener
{
	private Vector3 _from, _to;
	private float _duration, _factor;

	public static TweenScale Begin(GameObject go, float duration, Vector3 scale)
	{
		TweenScale ts = go.GetComponent<TweenScale>() ?? go.AddComponent<TweenScale>();
		ts._from = go.transform.localScale;
		ts._to = scale;
		ts._duration = duration;
		ts._factor = 0;
		return ts;
	}

	void Update()
	{
		_factor += Time.deltaTime / _duration;
		float f = style == Style.Once ? Math.Min(_factor, 1) : style == Style.Loop ? _factor % 1 : 1 - Math.Abs(1 - _factor % 2);
		transform.localScale = Vector3.Lerp(_from, _to, f);
	}
}
