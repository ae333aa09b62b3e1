/*
 * Measures a block's z extent from its child meshes' world-space bounds and exposes it as
 * BlockLength.
 */
using UnityEngine;

namespace VelnoLia.TunnelRush {
	public class LevelBlock : MonoBehaviour {
		
		[HideInInspector, SerializeField]
		float length = 50;
		
		public float BlockLength {
	    	get {
				return length;
			}
		}
	
		public void CalcBounds() {
	
			MeshFilter[] meshes = GetComponentsInChildren<MeshFilter>();
			float min = float.MaxValue;
			float max = float.MinValue;
			foreach (MeshFilter filter in meshes) {
				Bounds b = filter.sharedMesh.bounds;
			    // Both corners are transformed and their z values compared, because rotation can
			    // swap which one is nearer.
			    Vector3 p_min = filter.transform.TransformPoint(b.min);
			    Vector3 p_max = filter.transform.TransformPoint(b.max);
	
			    min = Mathf.Min(min, Mathf.Min(p_min.z, p_max.z));
			    max = Mathf.Max(max, Mathf.Max(p_min.z, p_max.z));
			}  
			// With no child meshes, this is MinValue minus MaxValue, giving negative infinity.
			length = max - min;
		}
	}
}
