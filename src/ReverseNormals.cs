/*
 * Turns a mesh inside out at Start by negating every normal and reversing the winding of each
 * triangle in every submesh, so faces render from the opposite side. If a MeshCollider is present,
 * its sharedMesh is then set to the modified mesh.
 */
using UnityEngine;

[RequireComponent(typeof(MeshFilter))]
public class ReverseNormals : MonoBehaviour {

	void Start () 
    {
        // 메쉬 가져오기
        MeshFilter source = GetComponent(typeof(MeshFilter)) as MeshFilter;
        if (source != null)
        {
            Mesh mesh = source.mesh;
            // 메쉬 법선 반전
            Vector3[] normals = mesh.normals;
            for (int i = 0; i < normals.Length; i++)
                normals[i] = -normals[i];
            mesh.normals = normals;

            // 서브매시 변화
            for (int m = 0; m < mesh.subMeshCount; m++)
            {
                // 색인 맞추기
                int[] triangles = mesh.GetTriangles(m);
                // Swapping the first two indices of each triple, e.g. (a,b,c) to (b,a,c), flips
                // that triangle's winding order.
                for (int i = 0; i < triangles.Length; i += 3)
                {
                    int temp = triangles[i];
                    triangles[i] = triangles[i + 1];
                    triangles[i + 1] = temp;
                }
                mesh.SetTriangles(triangles, m);
            }

        }

        // 리버스 삽입시 콜라이더도 리버스 해줘야함.
        MeshCollider meshCollider = GetComponent<MeshCollider>();
        if (meshCollider != null)
            meshCollider.sharedMesh = source.mesh;
    }
}
