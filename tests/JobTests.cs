using UnityEngine;
using Xunit;

public class JobTests
{
    [Fact]
    public void GenerateMeshTestLeavesThePrismInTheFilter()
    {
        GameObject prism = new GameObject();
        prism.AddComponent<MeshFilter>();
        prism.AddComponent<GenerateMeshTest>();
        prism.SendMessage("Start");
        Mesh mesh = prism.GetComponent<MeshFilter>().mesh;
        Assert.Equal(6, mesh.vertices.Length);
        // Eighteen indices make six triangles, two per side, joining vertices 0–2 to 3–5; the wall
        // test expects this list shifted by 3.
        Assert.Equal(new[] { 1, 0, 3, 1, 3, 4, 2, 1, 4, 2, 4, 5, 0, 2, 5, 0, 5, 3 }, mesh.triangles);
    }

    [Fact]
    public void PlayerLineManager2GrowsTheWallPointByPoint()
    {
        GameObject wall = new GameObject();
        PlayerLineManager2 line = wall.AddComponent<PlayerLineManager2>();
        line.color = new Color(1, 0, 0, 1);
        wall.SendMessage("Start");
        Assert.Equal(line.color, wall.GetComponent<MeshRenderer>().material.color);
        MeshFilter filter = wall.GetComponent<MeshFilter>();
        Transform player = new Transform();
        // One point gives one triple of vertices and nothing to join yet.
        line.CreatePoint(player, 0.5f);
        Assert.Equal(3, filter.mesh.vertices.Length);
        Assert.Empty(filter.mesh.triangles);
        for (int i = 1; i < 3; i++)
        {
            player.position = new Vector3(0, i, 0);
            line.CreatePoint(player, 0.5f);
        }
        Vector3[] expected = new Vector3[9];
        for (int i = 0; i < 3; i++)
        {
            // The point (0,i,0) is offset by ±0.5 along the stub's fixed right (1,0,0) and by 0.5
            // along its forward (0,0,1).
            expected[3 * i] = new Vector3(-0.5f, i, 0);
            expected[3 * i + 1] = new Vector3(0.5f, i, 0);
            expected[3 * i + 2] = new Vector3(0, i, 0.5f);
        }
        Assert.Equal(expected, filter.mesh.vertices);
        int[] triangles = filter.mesh.triangles;
        // Three triples give two joins of 18 indices each; the tail checked below joins triples 1
        // and 2.
        Assert.Equal(36, triangles.Length);
        Assert.Equal(new[] { 4, 3, 6, 4, 6, 7, 5, 4, 7, 5, 7, 8, 3, 5, 8, 3, 8, 6 }, triangles[18..]);
        Assert.Same(filter.mesh, wall.GetComponent<MeshCollider>().sharedMesh);
    }

    [Fact]
    public void CreatePointBeforeStartLeavesTheFilterEmpty()
    {
        GameObject wall = new GameObject();
        wall.AddComponent<PlayerLineManager2>().CreatePoint(new Transform(), 0.5f);
        // This passes only because the stub's MeshFilter.mesh stays null until something assigns
        // it.
        Assert.Null(wall.GetComponent<MeshFilter>().mesh);
    }
}
