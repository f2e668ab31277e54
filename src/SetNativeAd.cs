/*
 * Holds a position and size as plain fields. It is not a component, and the constructor stores the
 * four values without checking them.
 */
using UnityEngine;

public class SetNativeAd {
    public float m_PosX; // 左下から
    public float m_PosY; // 左下から
    public float m_Width;
    public float m_Height;

    public SetNativeAd(float _x, float _y, float _width, float _height) {
        m_PosX = _x;
        m_PosY = _y;
        m_Width = _width;
        m_Height = _height;
    }
}
