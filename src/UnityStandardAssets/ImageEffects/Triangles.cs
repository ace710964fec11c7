/*
 * Builds and caches static meshes that hold one triangle per cell of a totalWidth by totalHeight
 * grid, at most 21666 triangles per mesh. GetMeshes reuses the cache while every mesh exists and
 * the triangle count is unchanged. Otherwise Cleanup destroys the old meshes and GetMesh builds
 * each new chunk. All three vertices of a triangle share the cell's position, uv gives them
 * distinct corners, and uv2 carries the cell's grid coordinates.
 */
using System;
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
	internal class Triangles
	{
		private static Mesh[] meshes = null;
		private static int currentTris;

		private static bool HasMeshes()
		{
			if (Triangles.meshes == null)
			{
				return false;
			}
			for (int i = 0; i < Triangles.meshes.Length; i++)
			{
				if (null == Triangles.meshes[i])
				{
					return false;
				}
			}
			return true;
		}

		private static void Cleanup()
		{
			if (Triangles.meshes == null)
			{
				return;
			}
			for (int i = 0; i < Triangles.meshes.Length; i++)
			{
				if (null != Triangles.meshes[i])
				{
					UnityEngine.Object.DestroyImmediate(Triangles.meshes[i]);
					Triangles.meshes[i] = null;
				}
			}
			Triangles.meshes = null;
		}

		private static Mesh[] GetMeshes(int totalWidth, int totalHeight)
		{
			if (Triangles.HasMeshes() && Triangles.currentTris == totalWidth * totalHeight)
			{
				return Triangles.meshes;
			}
			// 21666 triangles use 64998 vertices, just under the 65535 limit of 16-bit mesh
			// indices.
			int trisPerMesh = 21666;
			int totalTris = totalWidth * totalHeight;
			Triangles.currentTris = totalTris;
			// For 320 by 240, 76800 triangles need 4 meshes, and the last holds 11802.
			int meshCount = Mathf.CeilToInt((float)totalTris / trisPerMesh);
			Triangles.Cleanup();
			Triangles.meshes = new Mesh[meshCount];
			int triOffset = 0;
			int meshIndex = 0;
			while (triOffset < totalTris)
			{
				int triCount = Mathf.Clamp(totalTris - triOffset, 0, trisPerMesh);
				Triangles.meshes[meshIndex] = Triangles.GetMesh(triCount, triOffset, totalWidth, totalHeight);
				meshIndex++;
				triOffset += trisPerMesh;
			}
			return Triangles.meshes;
		}

		private static Mesh GetMesh(int triCount, int triOffset, int totalWidth, int totalHeight)
		{
			Mesh mesh = new Mesh();
			// DontSave keeps these meshes out of scene saving and unloading, so only Cleanup frees
			// them.
			mesh.hideFlags = HideFlags.DontSave;
			Vector3[] vertices = new Vector3[triCount * 3];
			Vector2[] uvs = new Vector2[triCount * 3];
			Vector2[] uvs2 = new Vector2[triCount * 3];
			int[] indices = new int[triCount * 3];
			for (int i = 0; i < triCount; i++)
			{
				int vertexIndex = i * 3;
				int triIndex = triOffset + i;
				// Column is triIndex mod width and row is triIndex divided by width. With width 4,
				// index 6 is column 2, row 1, and these scale to -1 to 1 below.
				float x = Mathf.Floor(triIndex % totalWidth) / totalWidth;
				float y = Mathf.Floor(triIndex / totalWidth) / totalHeight;
				Vector3 position = new Vector3(x * 2f - 1f, y * 2f - 1f, 1f);
				vertices[vertexIndex] = position;
				vertices[vertexIndex + 1] = position;
				vertices[vertexIndex + 2] = position;
				uvs[vertexIndex] = new Vector2(0f, 0f);
				uvs[vertexIndex + 1] = new Vector2(1f, 0f);
				uvs[vertexIndex + 2] = new Vector2(0f, 1f);
				uvs2[vertexIndex] = new Vector2(x, y);
				uvs2[vertexIndex + 1] = new Vector2(x, y);
				uvs2[vertexIndex + 2] = new Vector2(x, y);
				indices[vertexIndex] = vertexIndex;
				indices[vertexIndex + 1] = vertexIndex + 1;
				indices[vertexIndex + 2] = vertexIndex + 2;
			}
			mesh.vertices = vertices;
			mesh.triangles = indices;
			mesh.uv = uvs;
			mesh.uv2 = uvs2;
			return mesh;
		}
	}
}
