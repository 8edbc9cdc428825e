// Stand-in of the Unity engine's built-in components (colliders, renderers, text meshes, meshes,
// audio, camera). Nothing is drawn or heard: they hold the values the scripts set.
using System;
using System.Linq;

namespace UnityEngine
{
    /// <summary>A box of the object's position ± scale/2; the engine reports trigger overlaps.</summary>
    public class Collider : Component { }
    public class BoxCollider : Collider { }
    public class MeshCollider : Collider
    {
        public Mesh sharedMesh { get; set; }
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        public Material[] materials { get; set; } = { new Material() };
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
    }

    public class TextMesh : Component
    {
        public string text { get; set; } = "";
        public float characterSize { get; set; } = 1;
        public Color color { get; set; } = Color.white;
    }

    public class GUIText : Component
    {
        public string text { get; set; } = "";
    }

    public class Mesh : Object
    {
        public Vector3[] normals { get; set; } = new Vector3[0];
        int[][] triangles = { new int[0] };
        public int subMeshCount
        {
            get => triangles.Length;
            set => Array.Resize(ref triangles, value);
        }
        public int[] GetTriangles(int submesh) => (triangles[submesh] ?? new int[0]).ToArray();
        public void SetTriangles(int[] triangles, int submesh) => this.triangles[submesh] = triangles.ToArray();
    }

    public class MeshFilter : Component
    {
        public Mesh mesh { get; set; } = new Mesh();
    }

    /// <summary>Records what would sound: isPlaying after Play until Stop (no audio device).</summary>
    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool loop, mute, isPlaying;
        public float pitch = 1;
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    /// <summary>The screen maps one to one onto world x/y: a screen point is a world point.</summary>
    public class Camera : Component
    {
        public static Camera main => Engine.objects.Where(g => !g.destroyed && g.activeInHierarchy && g.tag == "MainCamera")
            .Select(g => g.GetComponent<Camera>()).FirstOrDefault();
        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
        public Ray ScreenPointToRay(Vector3 position) => new Ray { origin = position };
    }
}
