// Stand-in for Link (a link span of the TextWithEvents UI plug-in): keeps its colour; a cross-fade sets it at once.
using UnityEngine;

public class Link
{
    public Color color = Color.white;

    public void CrossFadeColor(Color targetColor, bool ignoreTimeScale, bool useAlpha, bool useRGB)
    {
        color = new Color(useRGB ? targetColor.r : color.r, useRGB ? targetColor.g : color.g, useRGB ? targetColor.b : color.b, useAlpha ? targetColor.a : color.a);
    }
}
