/*
 * Gives the tunnel's sideways bend offset at any depth, and through CameraOffset at the camera's
 * world z.
 */
using UnityEngine;

namespace VelnoLia.TunnelRush {
	public class LevelManager : MonoBehaviour {
		
		[Tooltip("Sideways size of the tunnel's bends")]
		public float bendSize = 10;
		
		[Tooltip("Depth of one full bend")]
		public float bendLength = 200;
		
		public Transform cameraTransform;
		
		public Vector3 CameraOffset {
			get {
				return CalcOffset(cameraTransform.position.z);
			}
		}
		
		public Vector3 CalcOffset(float z) {
			// With the defaults, z = 50 gives a = π/2 and an offset of (10, 7.07, 0); y repeats
			// only every 2·bendLength.
			float a = 2 * Mathf.PI * z / bendLength;
			return bendSize * new Vector3(Mathf.Sin(a), Mathf.Sin(a / 2), 0);
		}
	}
}
