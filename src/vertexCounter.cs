/*
 * At scene start, sums vertex and triangle counts over the meshes of all active MeshFilter and
 * SkinnedMeshRenderer components and logs both totals once.
 */
using UnityEngine;

public class vertexCounter : MonoBehaviour {

	// Use this for initialization
	void Start () {
		int meshVertexCount = 0;
		int meshTriangleCount = 0;
		MeshFilter[] meshFilters = (MeshFilter[]) FindObjectsOfType(typeof(MeshFilter));
		SkinnedMeshRenderer[] skinnedMeshRenderers = (SkinnedMeshRenderer[])FindObjectsOfType(typeof(SkinnedMeshRenderer));

		foreach (MeshFilter meshFilter in meshFilters) {
			meshVertexCount  += meshFilter.sharedMesh.vertexCount;
			// The triangle array holds three indices per triangle, so 36 indices count as 12
			// triangles.
			meshTriangleCount  += meshFilter.sharedMesh.triangles.Length/3;

		}

		foreach (SkinnedMeshRenderer skinnedMeshRenderer in skinnedMeshRenderers) {
			meshVertexCount  += skinnedMeshRenderer.sharedMesh.vertexCount;
			meshTriangleCount  += skinnedMeshRenderer.sharedMesh.triangles.Length/3;
		}



		Debug.Log("Vertex count: " + meshVertexCount + " triangle count:" + meshTriangleCount);
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
