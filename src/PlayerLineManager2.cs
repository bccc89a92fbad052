/*
 * Grows a wall mesh one cross-section at a time. Each CreatePoint call adds three vertices around
 * the given transform, and from the second call on, six triangles join the last two triples. The
 * same Mesh goes back to the MeshFilter and MeshCollider after every call, so later calls extend
 * it. Start must run first, because CreatePoint does nothing before then.
 */
using UnityEngine;
using System.Collections.Generic;

[RequireComponent(typeof(MeshRenderer))]
[RequireComponent(typeof(MeshFilter))]
[RequireComponent(typeof(MeshCollider))]
public class PlayerLineManager2 : MonoBehaviour
{
    public Color color;
    MeshRenderer renderer;
    MeshFilter filter;
    MeshCollider collider;  
    Mesh mesh;
    int count = 0;
    public int colliderFrequency = 3;
    [Range(0, 1)]
    public float gapChance = 0.2f;
    public float minGapWidth = 0.5f;
    public float maxGapWidth = 2.0f;
    bool gap = true;
    int gapIterations = 0;
    List<Vector2> points = new List<Vector2>();

    // Use this for initialization
    void Start()
    {
        filter = GetComponent<MeshFilter>();
        collider = GetComponent<MeshCollider>();
        // A non-convex collider uses the wall triangles as they are rather than a convex hull.
        collider.convex = false;
        GetComponent<MeshRenderer>().material.color = color;
    }

    public void CreatePoint(Transform point, float width)
    {
        if (filter == null)
            return;
        mesh = filter.mesh;
        if (mesh == null)
        {
            mesh = new Mesh();
        }

        Vector3[] verts = mesh.vertices;
        int[] tris = mesh.triangles;
        gap = false;
        // Create Wall
            verts = AddToArray(verts, point.position - point.right * width);
            verts = AddToArray(verts, point.position + point.right * width);
            verts = AddToArray(verts, point.position + point.forward * width);
        //End Triangles
        if (verts.Length >= 6)
        {
            // On the third call, verts has nine entries, so indices 3 to 5 (the previous triple)
            // are joined to 6 to 8 (this triple). On the first call, with three entries, no
            // triangles are added.
            tris = AddTriangle(tris, verts.Length - 6, verts.Length - 5, verts.Length - 4, verts.Length - 3, verts.Length - 2, verts.Length - 1);
        }

        mesh.SetVertices(new List<Vector3>(verts));
        mesh.SetTriangles(tris, 0);
        // Reorders triangles alone: the next point finds the previous point's vertices by position.
        mesh.OptimizeIndexBuffers();
        filter.mesh = mesh;
        // Reassigned so the collider matches the grown mesh.
        collider.sharedMesh = mesh;
    }

    public T[] AddToArray<T>(T[] array, T element)
    {
        T[] newArray = new T[array.Length + 1];
        array.CopyTo(newArray, 0);
        newArray[array.Length] = element;
        return newArray;
    }
    /// <summary>
    /// Emits eighteen indices. p0 to p2 are the previous triple and p3 to p5 the current one, and
    /// each pair of triangles spans one matching edge between them: (p0,p1), (p1,p2) and (p2,p0).
    /// </summary>
    int[] AddTriangle(int[] tris, int p0, int p1, int p2, int p3, int p4, int p5)
    {
        tris = AddToArray(tris, p1);
        tris = AddToArray(tris, p0);
        tris = AddToArray(tris, p3);
        tris = AddToArray(tris, p1);
        tris = AddToArray(tris, p3);
        tris = AddToArray(tris, p4);
        tris = AddToArray(tris, p2);
        tris = AddToArray(tris, p1);
        tris = AddToArray(tris, p4);
        tris = AddToArray(tris, p2);
        tris = AddToArray(tris, p4);
        tris = AddToArray(tris, p5);
        tris = AddToArray(tris, p0);
        tris = AddToArray(tris, p2);
        tris = AddToArray(tris, p5);
        tris = AddToArray(tris, p0);
        tris = AddToArray(tris, p5);
        tris = AddToArray(tris, p3);
        return tris;
    }
}
