/*
 * Builds a fixed open prism on Start. Six vertices form a triangle at height 0 and a copy at
 * height 1, and eighteen indices join matching edges into three side quads with no end caps. The
 * mesh is then given to this object's MeshFilter.
 */
using UnityEngine;
using System.Collections.Generic;
public class GenerateMeshTest : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        Mesh mesh = new Mesh();
        // A new Mesh has no triangles, so this starts as an empty array that the appends below
        // grow to eighteen entries.
        int[] tris = mesh.triangles;
        List<Vector3> vertices = new List<Vector3>();
        vertices.Add(new Vector3(-1, 0, 0));
        vertices.Add(new Vector3(1, 0, 0));
        vertices.Add(new Vector3(0, 0, 1));
        vertices.Add(new Vector3(-1, 1, 0));
        vertices.Add(new Vector3(1, 1, 0));
        vertices.Add(new Vector3(0, 1, 1));
        // Add triangles.
        tris = AddToArray(tris, 1);
        tris = AddToArray(tris, 0);
        tris = AddToArray(tris, 3);
        tris = AddToArray(tris, 1);
        tris = AddToArray(tris, 3);
        tris = AddToArray(tris, 4);
        tris = AddToArray(tris, 2);
        tris = AddToArray(tris, 1);
        tris = AddToArray(tris, 4);
        tris = AddToArray(tris, 2);
        tris = AddToArray(tris, 4);
        tris = AddToArray(tris, 5);
        tris = AddToArray(tris, 0);
        tris = AddToArray(tris, 2);
        tris = AddToArray(tris, 5);
        tris = AddToArray(tris, 0);
        tris = AddToArray(tris, 5);
        tris = AddToArray(tris, 3);
        // Apply to mesh.
        mesh.SetVertices(vertices);
        mesh.SetTriangles(tris, 0);
        mesh.Optimize();
        // Apply mesh to mesh filter.
        GetComponent<MeshFilter>().mesh = mesh;
    }
    void Update() { }
    /// <summary>
    /// Returns a new array one element longer, holding the old elements followed by the new one.
    /// The input array is left unchanged, so callers must keep the returned array.
    /// </summary>
    public T[] AddToArray<T>(T[] array, T element)
    {
        T[] newArray = new T[array.Length + 1];
        array.CopyTo(newArray, 0);
        newArray[array.Length] = element;
        return newArray;
    }
}
