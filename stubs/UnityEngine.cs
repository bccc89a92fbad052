// A plain stand-in for the Unity engine, which these machines lack: only the members that src/,
// example/ and tests/ use, written from how they call them. It renders and simulates nothing.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public record struct Vector3(float x, float y, float z)
    {
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    }

    public struct Vector2
    {
    }

    public record struct Color(float r, float g, float b, float a);

    public class Transform
    {
        public Vector3 position;
        /// <summary>
        /// Fixed here, unlike Unity, which derives right and forward from the rotation.
        /// </summary>
        public Vector3 right = new Vector3(1, 0, 0);
        public Vector3 forward = new Vector3(0, 0, 1);
    }

    public class Mesh
    {
        Vector3[] vertexArray = new Vector3[0];
        int[] triangleArray = new int[0];
        public Vector3[] vertices => (Vector3[])vertexArray.Clone();
        public int[] triangles => (int[])triangleArray.Clone();

        public void SetVertices(List<Vector3> inVertices)
        {
            vertexArray = inVertices.ToArray();
        }

        public void SetTriangles(int[] inTriangles, int submesh)
        {
            if (Array.Exists(inTriangles, index => index >= vertexArray.Length))
                throw new ArgumentException("Triangle index past the vertex count.");
            triangleArray = (int[])inTriangles.Clone();
        }

        // These only tune the order for graphics hardware, of which the stand-in has none.
        public void Optimize()
        {
        }

        public void OptimizeIndexBuffers()
        {
        }
    }

    public class Material
    {
        public Color color;
    }

    public class GameObject
    {
        List<Component> components = new List<Component>();

        // First adds each component that the type requires and the object lacks, as the engine does.
        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (!components.Exists(required.type.IsInstanceOfType))
                    AddComponent(required.type);
            // No Awake or OnEnable runs here, unlike Unity, which calls them when a component is
            // added to an active object.
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)components.Find(component => component is T);
        }

        // Calls the named method, public or not, on every component that has it.
        public void SendMessage(string methodName)
        {
            foreach (Component component in components)
                component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
        }
    }

    public class Component
    {
        public GameObject gameObject;

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class MeshFilter : Component
    {
        /// <summary>
        /// Stays null until set, unlike Unity, whose mesh getter creates and assigns a new mesh
        /// when none is set.
        /// </summary>
        public Mesh mesh;
    }

    public class MeshRenderer : Component
    {
        public Material material = new Material();
    }

    public class MeshCollider : Component
    {
        public bool convex;
        public Mesh sharedMesh;
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public Type type;

        public RequireComponent(Type type)
        {
            this.type = type;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class RangeAttribute : Attribute
    {
        /// <summary>
        /// Drops min and max, which Unity's attribute keeps as fields.
        /// </summary>
        public RangeAttribute(float min, float max)
        {
        }
    }
}
