/*
 * Serializable data holder with two icon textures, a cursor texture and a tooltip.
 */
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class GameItem_fullBottle
{
    public UnityEngine.Texture2D cursor;
    public UnityEngine.Texture2D iconSel;
    public UnityEngine.Texture2D icon;
    public object toolTip;
}
