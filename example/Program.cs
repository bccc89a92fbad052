// Plays the engine's part: puts the scripts on game objects and starts them.
using System;
using UnityEngine;

GameObject prism = new GameObject();
prism.AddComponent<MeshFilter>();
prism.AddComponent<GenerateMeshTest>();
prism.SendMessage("Start");
Print(prism.GetComponent<MeshFilter>().mesh);

static void Print(Mesh mesh)
{
    Console.WriteLine("vertices: " + string.Join(" ", mesh.vertices));
    Console.WriteLine("triangles: " + string.Join(" ", mesh.triangles));
}
