/*
 * Keeps the vertex colors, UVs and geometry of Unity meshes in step with runtime styling. The
 * color setters rewrite a MeshFilter's per-vertex colors, and shiftThenScaleUVs moves and resizes
 * a quad's texture window. The two Create methods rebuild a quad into a 9-slice or 3-column mesh
 * whose corner columns keep the sprite's size. The GameObject and MGBaseObject overloads only look
 * up the MeshFilter and forward to the MeshFilter versions. Once enableCleanup has been called,
 * setMeshColor(MeshFilter) records each filter with its mesh in two parallel lists, which
 * cleanupUnusedMeshes prunes for destroyed filters and cleanupAll empties.
 */
using UnityEngine;

using System.Collections.Generic;

public class MGMeshUtil
{
	/// <summary>
	/// Off until enableCleanup is called, and nothing in this class turns it back off; while it is
	/// off, setMeshColor registers nothing.
	/// </summary>
	static bool _useCleanupRoutine = false;

	/// <summary>
	/// Parallel to _dynamicMeshList: entry i of each list belongs together, so every add and remove
	/// must touch both lists at the same index.
	/// </summary>
	static List<MeshFilter> _dynamicMeshFilterList = new List<MeshFilter>();
	static List<Mesh> _dynamicMeshList = new List<Mesh>();

	public static void enableCleanup()
	{
		_useCleanupRoutine = true;
	}

	public static void cleanupUnusedMeshes(GameObject caller)
	{
		for (int i=0; i<_dynamicMeshFilterList.Count; i++)
		{
			// Unity's == null is also true for destroyed components, so this catches filters
			// destroyed since they were registered; their mesh is destroyed and both entries are
			// dropped.
			if (_dynamicMeshFilterList[i] == null || _dynamicMeshFilterList[i].gameObject == null)
			{
				
				Object.DestroyImmediate(_dynamicMeshList[i]);
				_dynamicMeshList.RemoveAt(i);
				_dynamicMeshFilterList.RemoveAt (i);
				// RemoveAt shifts the next entry into index i, so i steps back to revisit it;
				// without this, that entry would be skipped.
				i--;
			}
		}

	}

	public static void cleanupAll(GameObject caller)
	{
		foreach (Mesh mesh in _dynamicMeshList)
		{
			// Skips meshes already destroyed elsewhere; both lists are cleared afterwards either
			// way.
			if (mesh != null)
				Object.DestroyImmediate (mesh);
		}
		_dynamicMeshFilterList.Clear ();
		_dynamicMeshList.Clear ();
	}

	public static void setRecursiveMeshColorOnAllObjectsIn(GameObject inObj, Color c, bool maskAlpha = false)
	{
		MeshFilter mf = inObj.GetComponent<MeshFilter>();
		if (mf != null)
		{
			setMeshColor(mf, c, maskAlpha);
		}

		// Walks every MeshFilter under inObj, including the one on inObj itself, which Unity
		// returns too; onlyAlpha is always false here.
		MeshFilter[] mfArr = inObj.GetComponentsInChildren<MeshFilter>();
		
		for (int i=0; i<mfArr.Length; i++)
		{
            MGMeshUtil.setMeshColor(mfArr[i], c, maskAlpha, false);
		}
	}
    public static void setMeshColor(GameObject inObj, Color c, bool maskAlpha = false, bool onlyAlpha=false)
    {
        MeshFilter mf = inObj.GetComponent<MeshFilter>();
        if (mf != null)
        { 
            setMeshColor(mf, c, maskAlpha, onlyAlpha);
        }
    }

	/// <summary>
	/// Copies c entry by entry onto the vertices and scales each alpha, so c needs at least one
	/// entry per vertex.
	/// </summary>
	public static void setMeshColorFromColorArray(MeshFilter mf, Color[] c, float alphaMultiply = 1.0f)
	{
		Color[] colArr = mf.mesh.colors;
		// A mesh with no color channel returns an empty array, so a fresh array sized to the
		// vertex count is used instead.
		if (colArr.Length == 0)
			colArr = new Color[mf.mesh.vertices.Length];

		for (int i=0; i<colArr.Length; i++)
		{
			colArr[i] = c[i];
			colArr[i].a *= alphaMultiply; //deult A == 1, mathematically this changes nothing
		}
		mf.mesh.colors = colArr;
	}

    public static void setMeshColor(MGBaseObject obj, Color c, bool maskAlpha = false, bool onlyAlpha = false)
    {
        // Flags the object even when no MeshFilter is found.
        obj.clearMeshOnDestruct = true;
        MeshFilter mf = obj.GetComponent<MeshFilter>();
        if (mf != null)
        {
            setMeshColor(mf, c, maskAlpha, onlyAlpha);
        }
    }

	public static void setMeshColor(MeshFilter mf, Color c, bool maskAlpha = false, bool onlyAlpha = false)
	{
		Color[] colArr = mf.mesh.colors;
		// Fresh entries start as (0,0,0,0), which matters for the masked modes below.
		if (colArr.Length == 0)
			colArr = new Color[mf.mesh.vertices.Length];

		// maskAlpha wins when both flags are set. Example: c = (1,0,0,1) with maskAlpha on a mesh
		// without colors gives every vertex (1,0,0,0), because the kept alpha comes from the
		// zeroed array.
		if (maskAlpha)
		{
			for (int i=0; i<colArr.Length; i++)
			{
				colArr[i] = new Color(c.r, c.g, c.b, colArr[i].a);
			}
		}
		else if (onlyAlpha)
		{
			for (int i=0; i<colArr.Length; i++)
			{
				colArr[i] = new Color(colArr[i].r, colArr[i].g, colArr[i].b, c.a);
			}
		}
		else
		{
			for (int i=0; i<colArr.Length; i++)
			{
				colArr[i] = c;
			}
		}
		mf.mesh.colors = colArr;

		// Contains keeps each filter registered once; mf.mesh is stored alongside it so the mesh
		// can still be destroyed after the filter is gone.
		if (_useCleanupRoutine && !_dynamicMeshFilterList.Contains(mf))
		{
			_dynamicMeshFilterList.Add (mf);
			_dynamicMeshList.Add (mf.mesh);
		}

	}

	public static void multiplyMeshColorOnGameObject(GameObject inObj, Color c)
	{
		MeshFilter mf = inObj.GetComponent<MeshFilter>();
		if (mf != null)
		{
			multiplyMeshColor(mf, c);
		}
	}

	public static void multiplyMeshColor(MGBaseObject obj, Color c)
	{
		MeshFilter mf = obj.GetComponent<MeshFilter>();
		if (mf != null)
		{
			multiplyMeshColor(mf, c);
		}
	}

	public static void multiplyMeshColor(MeshFilter mf, Color c)
	{
		Color[] colArr = mf.mesh.colors;
		if (colArr.Length == 0)
			colArr = new Color[mf.mesh.vertices.Length];

		for (int i=0; i<colArr.Length; i++)
		{
			// Component-wise product, e.g. (0.5,1,1,1) times (1,0.5,1,1) gives (0.5,0.5,1,1); a
			// mesh without colors starts from zeros and stays (0,0,0,0).
			colArr[i] *= c;
		}
		mf.mesh.colors = colArr;
	}

	public static void shiftThenScaleUVs(GameObject inObj, Vector2 shift, Vector2 scale)
	{
		MeshFilter mf = inObj.GetComponent<MeshFilter>();
		if (mf != null)
		{
			Vector2[] UVarr = mf.mesh.uv;
			if (UVarr.Length != 4)
			{
				Debug.LogError(inObj.name + " is not a quad");
				return;
			}

			// Corners are read as 0 top-left and 3 bottom-right, matching the layout written
			// below. shift moves the center by fractions of the current size, and scale then
			// resizes around that new center. Example: uv0 (0,1), uv3 (1,0), shift (0.5,0), scale
			// (0.5,0.5) give center (1,0.5) and half-size (0.25,0.25), so uv0 becomes (0.75,0.75)
			// and uv3 becomes (1.25,0.25).
			Vector2 quad = new Vector2(UVarr[3].x - UVarr[0].x, UVarr[0].y - UVarr[3].y);
			Vector2 center = new Vector2((UVarr[0].x + UVarr[3].x) * 0.5f, (UVarr[0].y + UVarr[3].y) * 0.5f);

			center.x += shift.x * quad.x;
			center.y += shift.y * quad.y;

			quad.x *= scale.x*0.5f;
			quad.y *= scale.y*0.5f;

			UVarr[0].x = center.x - quad.x;
			UVarr[0].y = center.y + quad.y;
			UVarr[1].x = center.x + quad.x;
			UVarr[1].y = center.y + quad.y;
			UVarr[2].x = center.x - quad.x;
			UVarr[2].y = center.y - quad.y;
			UVarr[3].x = center.x + quad.x;
			UVarr[3].y = center.y - quad.y;

			
			mf.mesh.uv = UVarr;
		}
	}

	public static void CreateSlicedMeshOnBaseObject(MGBaseObject inObj, float width, float height)
	{
		MeshFilter mf = inObj.GetComponent<MeshFilter>();

		// With no MeshFilter or no sprite data nothing is rebuilt, and w and h keep their old
		// values.
		if (mf != null && inObj.sprite.spriteData != null)
		{
			CreateSlicedMesh(mf, inObj.sprite.spriteData, width, height);
			inObj.w = width; inObj.h = height;
		}
	}

	public static void CreateSlicedMesh(MeshFilter mf, MGSpriteBlueprint sprite, float width, float height)
	{
		// Turns the mesh into a 4×4 vertex grid of nine quads, centered on the origin and sized
		// width by height. Arrays whose length already matches a sliced mesh (16 vertices, UVs and
		// colors; 54 indices) are reused, so a second call on a sliced mesh only moves the
		// vertices. Otherwise UVs are derived from corners 0 and 3 of the current UVs, so the mesh
		// must hold at least four UVs at that point.
		Mesh mesh = mf.mesh;
		Vector2[] UVs = mesh.uv;
		
		// Read before anything is rewritten; when the color count is not 16 it fills all new
		// colors, so a one-color quad keeps its tint.
		Color colStamp = mesh.colors.Length > 0 ? mesh.colors[0] : Color.white;

		Vector3[] Vs;

		if(mesh.vertexCount == 16)
			Vs = mesh.vertices;
		else
			Vs = new Vector3[16];

		int[] ts;
		Vector2[] uvs;
		Color[] colors;
		

		float hh = width * 0.5f;
		// Source sprite's size (the mesh may already be resliced), capped at the requested width,
		// then split into thirds so each corner column keeps its original size.
		float w = sprite.width;
		if (w > hh * 2)
		{
			w = hh * 2;
		}
		w /= 3.0f;
		
		float hv = height * 0.5f;
		float h = sprite.height;
		if (h > hv * 2)
		{
			h = hv * 2;
		}
		h /= 3.0f;
		
		
		Vector3 V = Vector3.zero;
		// Columns x = 0..3 sit at -hh, -hh+w, hh-w and hh, and rows run the same way from hv down
		// to -hv. Example: sprite width 30 and width 100 give w = 10 and columns -50, -40, 40, 50;
		// with width 18 the cap makes w = 6, giving -9, -3, 3, 9.
		for (int y=0; y<4; y++)
		{
			for(int x=0; x<4; x++)
			{
				if (x <= 1)
				{
					V.x = -hh + (x%2) * w;
				}
				else
				{
					V.x = hh - (x + 1) % 2 * w;
				}
				
				if (y <= 1)
				{
					V.y = hv - (y%2) * h;
				}
				else
				{
					V.y = -hv + (y + 1)%2 * h;
				}
				Vs[(y*4) + x] = V;
			}
		}
		
		if (mesh.triangles.Length == 54)
		{
			ts = mesh.triangles;
		}
		else
		{
			ts = new int[54];
			// Cell (x, y) fills six indices from y*18 + x*6: top-left, top-right, bottom-left,
			// then top-right, bottom-right, bottom-left. Cell (1,1) gives 5, 6, 9 and 6, 10, 9.
			for (int y=0; y<3; y++)
			{
				for (int x=0; x<3; x++)
				{
					ts[(y*18) + (x*6)] =	(y*4) + x;
					ts[(y*18)+ (x*6) + 1] =	(y*4) + x + 1;
					ts[(y*18)+ (x*6) + 2] =	((y+1)*4) + x;
					
					ts[(y*18)+ (x*6) + 3] =	(y*4) + x + 1;
					ts[(y*18)+ (x*6) + 4] =	((y+1)*4) + x + 1;
					ts[(y*18)+ (x*6) + 5] =	((y+1)*4) + x;
				}
			}
		}

		if (mesh.uv.Length == 16)
		{
			uvs = mesh.uv;
		}
		else
		{
			uvs = new Vector2[16];
			Vector2 uv = Vector2.zero;
			// Splits the source UV rectangle into thirds on both axes, so each corner cell shows
			// one ninth of the sprite at any mesh size.
			for (int y=0; y<4; y++)
			{
				for(int x=0; x<4; x++)
				{
					if (x <= 1)
					{
						uv.x = UVs[0].x + (x%2) * (UVs[3].x - UVs[0].x)/3f;
					}
					else
					{
						uv.x = UVs[3].x - (x + 1)%2 * (UVs[3].x - UVs[0].x)/3f;
					}
					
					if (y <= 1)
					{
						uv.y = UVs[0].y - (y%2) * (UVs[0].y - UVs[3].y)/3f;
					}
					else
					{
						uv.y = UVs[3].y + (y+1)%2 * (UVs[0].y - UVs[3].y)/3f;
					}
					uvs[(y*4) + x] = uv;
				}
			}
		}

		if (mesh.colors.Length == 16)
		{
			colors = mesh.colors;
		}
		else
		{
			colors = new Color[16];
			for (int i=0; i<16; i++)
			{
				colors[i] = colStamp;
			}
		}
		
		// Vertices are assigned before triangles so that indices up to 15 refer to existing
		// vertices when the triangle list is set.
		mesh.vertices = Vs;
		mesh.triangles = ts;
		mesh.uv = uvs;
		mesh.colors = colors;
		
		// Normals follow the new triangles, and the bounds must match the new extents.
		mesh.RecalculateNormals();
		mesh.RecalculateBounds();
		
	}


	public static void CreateStretchedMeshOnBaseObject(MGBaseObject inObj, float width, float height)
	{
		MeshFilter mf = inObj.GetComponent<MeshFilter>();

		if (mf != null && inObj.sprite.spriteData != null)
		{
			CreateStretchedMesh(mf, inObj.sprite.spriteData, width, height);
			inObj.w = width;
			inObj.h = height;
		}
	}

	public static void CreateStretchedMesh(MeshFilter mf, MGSpriteBlueprint sprite, float width, float height)
	{
		// Same scheme as CreateSlicedMesh with one row of three quads: 8 vertices in a 2×4 grid
		// and 18 indices. The side columns each keep min(sprite.width, width)/3 and the middle
		// column stretches. The rows sit at hv and -hv, with UVs at the full top and bottom of the
		// source, so the texture stretches with the height.
		Mesh mesh = mf.mesh;
        Vector2[] UVarr = mesh.uv;

		Color colStamp = mesh.colors.Length > 0 ? mesh.colors[0] : Color.white;

		Vector3[] Vs;

		if(mesh.vertexCount == 8)
			Vs = mesh.vertices;
		else
			Vs = new Vector3[8];

		int[] ts;
		Vector2[] uvs;
		Color[] colors;
		
		float hh = width * 0.5f;
		float w = sprite.width;
		if (w > hh * 2)
		{
			w = hh * 2;
		}
		w /= 3.0f;
		
		float hv = height * 0.5f;
		// The two rows span the whole requested height.
		float h = hv * 2;
		
		
		
		Vector3 V = Vector3.zero;
		for (int y=0; y<2; y++)
		{
			for(int x=0; x<4; x++)
			{
				if (x <= 1)
				{
					V.x = -hh + (x%2) * w;
				}
				else
				{
					V.x = hh - (x + 1) % 2 * w;
				}
				
				if (y <= 1)
				{
					V.y = hv - (y%2) * h;
				}
				else
				{
					V.y = -hv + (y + 1)%2 * h;
				}
				Vs[(y*4) + x] = V;
			}
		}
		
		if (mesh.triangles.Length == 18)
		{
			ts = mesh.triangles;
		}
		else
		{
			ts = new int[18];
			// Quad x uses x and x+1 on the top row and x+4 and x+5 below it; quad 0 is 0, 1, 4 and
			// 1, 5, 4.
			for (int x=0; x<3; x++)
			{
				ts[(x*6)] =	x;
				ts[(x*6) + 1] =	x + 1;
				ts[(x*6) + 2] =	x + 4;
				
				ts[(x*6) + 3] =	x + 1;
				ts[(x*6) + 4] =	x + 5;
				ts[(x*6) + 5] =	x + 4;
			}
		}
		
		if (mesh.uv.Length == 8)
		{
			uvs = mesh.uv;
		}
		else
		{
			uvs = new Vector2[8];
			Vector2 uv = Vector2.zero;
			for (int y=0; y<2; y++)
			{
				for(int x=0; x<4; x++)
				{
					if (x <= 1)
					{
						uv.x = UVarr[0].x + (x%2) * (UVarr[3].x - UVarr[0].x)/3f;
					}
					else
					{
						uv.x = UVarr[3].x - (x + 1)%2 * (UVarr[3].x - UVarr[0].x)/3f;
					}
					
					if (y <= 1)
					{
						uv.y = UVarr[0].y - (y%2) * (UVarr[0].y - UVarr[3].y);
					}
					else
					{
						uv.y = UVarr[3].y + (y+1)%2 * (UVarr[0].y - UVarr[3].y);
					}
					uvs[(y*4) + x] = uv;
				}
			}
		}

		if (mesh.colors.Length == 8)
		{
			colors = mesh.colors;
		}
		else
		{
			colors = new Color[8];
			for (int i=0; i<8; i++)
			{
				colors[i] = colStamp;
			}
		}
		
		mesh.vertices = Vs;
		mesh.triangles = ts;
		mesh.uv = uvs;
		mesh.colors = colors;
		
		mesh.RecalculateNormals();
		mesh.RecalculateBounds();
		
	}


}
