// Stand-in for the Unity engine: only the members that src/ and the start call; it draws nothing.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Component
    {
        public GameObject gameObject;

        public Component GetComponent(Type type)
        {
            return gameObject.components.Find(type.IsInstanceOfType);
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class GameObject
    {
        public bool activeSelf = true;
        internal List<Component> components = new();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return (T) components.Find(c => c is T);
        }

        /// <summary>
        /// Only this object's flag changes here; Unity also sets every child object.
        /// </summary>
        public void SetActiveRecursively(bool state)
        {
            activeSelf = state;
        }
    }

    public class Renderer : Component
    {
        public Material material = new();
    }

    public class Material
    {
        public Vector2 mainTextureOffset, mainTextureScale;
        public Color color;
    }

    public class MeshFilter : Component
    {
        public Mesh mesh = new();
    }

    public class Mesh
    {
        public Vector3[] vertices;

        /// <summary>
        /// Empty here, so normals never change; Unity recomputes them from the mesh's vertices and
        /// triangles.
        /// </summary>
        public void RecalculateNormals()
        {
        }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Vector3
    {
        public float x, y, z;
    }

    public struct Color
    {
        public float r, g, b, a;
    }

    public static class Time
    {
        /// <summary>
        /// Plain writable fields, so callers must advance time themselves; in Unity they are
        /// read-only and set by the engine.
        /// </summary>
        public static float time, deltaTime;
    }

    public static class Input
    {
        public static bool anyKeyDown;
    }

    public static class Mathf
    {
        public static float Sin(float f)
        {
            return (float) Math.Sin(f);
        }

        // Gradient noise: a hashed slope at each grid corner, blended smoothly; about 0 to 1.
        public static float PerlinNoise(float x, float y)
        {
            var x0 = (float) Math.Floor(x);
            var y0 = (float) Math.Floor(y);
            var u = Fade(x - x0);
            var v = Fade(y - y0);
            return ((Corner(x0, y0, x, y) * (1 - u) + Corner(x0 + 1, y0, x, y) * u) * (1 - v) +
                    (Corner(x0, y0 + 1, x, y) * (1 - u) + Corner(x0 + 1, y0 + 1, x, y) * u) * v) * 0.5f + 0.5f;
        }

        static float Fade(float t)
        {
            return t * t * (3 - 2 * t);
        }

        static float Corner(float cx, float cy, float x, float y)
        {
            var hash = ((int) cx * 73856093 ^ (int) cy * 19349663) * 668265263 >> 13;
            return ((hash & 1) == 0 ? x - cx : cx - x) + ((hash & 2) == 0 ? y - cy : cy - y);
        }
    }
}
