/*
 * Converts a six-digit RRGGBB hex string with no prefix into an opaque Color; e.g. "FF8000" yields
 * bytes 255, 128, 0 with alpha 255.
 */
using System;
using UnityEngine;
using System.Globalization;

public class ColorUtil
{
    #region 预设颜色
    
    public static Color TRANSPARENT = new Color(1f, 1f, 1f, 0f);

    #endregion

    public static Color HexToColor(String hex) {
        byte r = byte.Parse(hex.Substring(0, 2), NumberStyles.HexNumber);
        byte g = byte.Parse(hex.Substring(2, 2), NumberStyles.HexNumber);
        byte b = byte.Parse(hex.Substring(4, 2), NumberStyles.HexNumber);

        return new Color32(r, g, b, 0xff);
    }
}
