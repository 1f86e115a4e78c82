/*
 * Animates the mesh every frame by raising each vertex from its starting position with a
 * travelling sine wave plus slowly shifting Perlin noise, then rebuilds normals.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Waves : MonoBehaviour
{
    public float scale;
    public float speed;
    public float power;
    private Mesh mesh;
    private Vector3[] height;

    public Waves()
    {
        scale = 10f;
        speed = 1f;
        power = 0.3f;
    }

    public virtual void Awake()
    {
        mesh = ((MeshFilter) GetComponent(typeof (MeshFilter))).mesh;
    }

    public virtual void Update()
    {
        // The rest shape is captured once, so each frame's offsets start from it instead of
        // building up.
        if (RuntimeServices.op_Equality(height, null))
            height = mesh.vertices;
        var vertices = new Vector3[height.Length];
        for (var index = 0; index < vertices.Length; ++index)
        {
            var vector3 = height[index];
            vector3.y = vector3.y +
                        (Mathf.Sin(Time.time * speed + height[index].x + height[index].y +
                                   height[index].z) * scale);
            // Perlin noise lies roughly in 0 to 1, so the default power 0.3 adds at most about
            // 0.3.
            vector3.y = vector3.y + (Mathf.PerlinNoise(height[index].x,
                            height[index].y + Mathf.Sin(Time.time * 0.1f)) * power);
            vertices[index] = vector3;
        }

        mesh.vertices = vertices;
        mesh.RecalculateNormals();
    }

    public virtual void Main()
    {
    }
}
