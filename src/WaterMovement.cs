/*
 * Scrolls this object's material texture diagonally over time, tiles it by waveScale and sets its
 * transparency from alpha, reapplying all three every frame.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class WaterMovement : MonoBehaviour
{
    public float speedX;
    public float speedY;
    public float alpha;
    public float waveScale;

    public WaterMovement()
    {
        speedX = 0.7f;
        speedY = 0.7f;
        alpha = 0.5f;
        waveScale = 3;
    }

    public virtual void Update()
    {
        // The offset is the time so far times speed, so the texture scrolls at that speed.
        var offsetX = Time.time * speedX;
        var offsetY = Time.time * speedY;
        gameObject.GetComponent<Renderer>().material.mainTextureOffset = new Vector2(offsetX, offsetY);
        // The default waveScale of 3 repeats the texture three times across each axis.
        gameObject.GetComponent<Renderer>().material.mainTextureScale = new Vector2(waveScale, waveScale);
        var color = gameObject.GetComponent<Renderer>().material.color;
        // Color is a struct, so it is copied, changed and assigned back.
        color.a = alpha;
        gameObject.GetComponent<Renderer>().material.color = color;
    }

    public virtual void Main()
    {
    }
}
