// Plays the engine's part: puts the scripts on game objects and starts them.
using System;
using UnityEngine;

// Builds a prism and a wall of three points one unit apart in y, then prints each mesh's vertices
// and triangles and the wall's material color.
GameObject prism = new GameObject();
prism.AddComponent<MeshFilter>();
prism.AddComponent<GenerateMeshTest>();
prism.SendMessage("Start");
Print(prism.GetComponent<MeshFilter>().mesh);

GameObject wall = new GameObject();
PlayerLineManager2 line = wall.AddComponent<PlayerLineManager2>();
// The color is set before Start; the wall test expects Start to copy it into the renderer's
// material.
line.color = new Color(1, 0, 0, 1);
wall.SendMessage("Start");
Transform player = new Transform();
for (int i = 0; i < 3; i++)
{
    player.position = new Vector3(0, i, 0);
    line.CreatePoint(player, 0.5f);
}
Print(wall.GetComponent<MeshFilter>().mesh);
Console.WriteLine("color: " + wall.GetComponent<MeshRenderer>().material.color);

static void Print(Mesh mesh)
{
    Console.WriteLine("vertices: " + string.Join(" ", mesh.vertices));
    Console.WriteLine("triangles: " + string.Join(" ", mesh.triangles));
}
