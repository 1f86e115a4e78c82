// The start: plays the engine's part. Each input line is a frame; text on it is a key press.
using System;
using System.Linq;
using UnityEngine;

// Three identical waters, each with a renderer, a two-vertex mesh, and both movement components,
// so every frame prints a row per active water.
var waters = new GameObject[3];
for (var i = 0; i < 3; i++)
{
    waters[i] = new GameObject();
    waters[i].AddComponent<Renderer>();
    // The second vertex sits at x = 1 and both start at height 0, so each output row ends with two
    // heights that differ only through x.
    waters[i].AddComponent<MeshFilter>().mesh.vertices = new[] { new Vector3(), new Vector3 { x = 1 } };
    waters[i].AddComponent<WaterMovement>();
    // Awake is called by hand before the first frame, as the engine would do it.
    waters[i].AddComponent<Waves>().Awake();
}
var changeWater = new GameObject().AddComponent<ChangeWater>();
changeWater.waters = waters;
// A fixed 0.02 s step: each input line adds it to Time.time, so the tenth line prints 0.20.
Time.deltaTime = 0.02f;
while (Console.ReadLine() is string line)
{
    Time.time += Time.deltaTime;
    // Any non-blank line is a key press for that one frame; a blank line leaves anyKeyDown false.
    Input.anyKeyDown = line.Trim() != "";
    // ChangeWater runs before the waters, so a switch is already visible in the same frame's rows.
    changeWater.Update();
    foreach (var water in waters.Where(water => water.activeSelf))
    {
        water.GetComponent<WaterMovement>().Update();
        water.GetComponent<Waves>().Update();
        var material = water.GetComponent<Renderer>().material;
        var heights = water.GetComponent<MeshFilter>().mesh.vertices.Select(v => v.y.ToString("0.000"));
        // Columns are time, water index, texture offset x, texture scale x, alpha, then each
        // vertex height.
        Console.WriteLine($"{Time.time:0.00} {Array.IndexOf(waters, water)} {material.mainTextureOffset.x:0.000} {material.mainTextureScale.x} {material.color.a} {string.Join(" ", heights)}");
    }
}
