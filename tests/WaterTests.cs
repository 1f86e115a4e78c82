/*
 * Each water behaviour is driven against the stub engine by setting the static Time and Input
 * fields by hand and then calling Update or Awake directly. These statics are shared by every
 * test, so each test sets the values it reads before calling Update.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class WaterTests
{
    [Fact]
    public void ChangeWaterShowsOnlyTheNextWaterOnEachKeyPress()
    {
        var waters = new[] { new GameObject(), new GameObject(), new GameObject() };
        var changeWater = new GameObject().AddComponent<ChangeWater>();
        changeWater.waters = waters;
        // No test has set Input.anyKeyDown yet, so it is still false, and with no press every
        // water stays active.
        changeWater.Update();
        Assert.All(waters, water => Assert.True(water.activeSelf));
        Input.anyKeyDown = true;
        // Each press leaves exactly one water active, moving to the next and wrapping from index 2
        // back to 0.
        foreach (var expected in new[] { 1, 2, 0 })
        {
            changeWater.Update();
            Assert.Equal(new[] { expected }, Enumerable.Range(0, 3).Where(i => waters[i].activeSelf));
        }
    }

    [Fact]
    public void WaterMovementScrollsScalesAndSetsAlpha()
    {
        var water = new GameObject();
        var material = water.AddComponent<Renderer>().material;
        var color = material.color = new Color { r = 0.1f, g = 0.2f, b = 0.3f, a = 1 };
        water.AddComponent<WaterMovement>().speedY = 0.4f;
        Time.time = 2;
        water.GetComponent<WaterMovement>().Update();
        // The y offset of 0.8 is Time.time 2 times speedY 0.4.
        Assert.Equal(new Vector2(1.4f, 0.8f), material.mainTextureOffset);
        Assert.Equal(new Vector2(3, 3), material.mainTextureScale);
        // Color is a struct, so this changes only the local copy; the material is expected to
        // match it, with r, g and b kept and only alpha at 0.5.
        color.a = 0.5f;
        Assert.Equal(color, material.color);
    }

    [Fact]
    public void WavesLiftEachVertexFromItsRestPosition()
    {
        var water = new GameObject();
        var mesh = water.AddComponent<MeshFilter>().mesh;
        var rest = mesh.vertices = new[] { new Vector3 { x = 0.3f, y = 1, z = 2 }, new Vector3 { x = 1.7f } };
        var waves = water.AddComponent<Waves>();
        waves.Awake();
        Time.time = 1.5f;
        waves.Update();
        // A second Update must give the same heights, so each lift is measured from the rest
        // positions rather than added to the last one.
        waves.Update();
        // For the first vertex the sine argument is 1.5 + 0.3 + 1 + 2 = 4.8; the noise term is
        // scaled by 0.3.
        var expected = rest.Select(v => v.y + Mathf.Sin(1.5f + v.x + v.y + v.z) * 10 + Mathf.PerlinNoise(v.x, v.y + Mathf.Sin(0.15f)) * 0.3f);
        // Heights match within 1e-4 either way.
        Assert.Equal(expected, mesh.vertices.Select(v => v.y), (a, b) => a - b < 1e-4 && b - a < 1e-4);
    }
}
