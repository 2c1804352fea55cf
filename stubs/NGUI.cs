// Stand-in for NGUI's widgets (UIWidget, UILabel, UISprite, UI2DSprite, TweenPosition), written from
// their callers in src/: widgets are components with a colour, alpha and width; a tween moves its
// object's localPosition between from and to over its duration, frame by frame, in unscaled time.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public Color color = Color.white;
    public int width;
    public float alpha { get => color.a; set => color.a = value; }
}

public class UILabel : UIWidget
{
    public string text = "";
}

public class UISprite : UIWidget
{
    float fill = 1f;
    public float fillAmount { get => fill; set => fill = Mathf.Clamp01(value); }
}

public class UI2DSprite : UIWidget { }

public class TweenPosition : MonoBehaviour
{
    public Vector3 from;
    public Vector3 to;
    public float duration = 1f;
    float factor;
    bool forward = true;

    public void PlayForward() { forward = true; enabled = true; }
    public void PlayReverse() { forward = false; enabled = true; }

    void Update()
    {
        factor = Mathf.Clamp01(factor + (forward ? 1 : -1) * Time.unscaledDeltaTime / duration);
        transform.localPosition = Vector3.Lerp(from, to, factor);
        if (factor == (forward ? 1f : 0f)) enabled = false;
    }
}
