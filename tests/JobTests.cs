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
        Assert.Equal(new[] { 1, 0, 3, 1, 3, 4, 2, 1, 4, 2, 4, 5, 0, 2, 5, 0, 5, 3 }, mesh.triangles);
    }
}
