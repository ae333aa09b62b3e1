/*
 * Each frame, aims the camera at a point ahead, shifted by the level offset at that depth, with up
 * flipped while inside.
 */
using UnityEngine;

namespace VelnoLia.TunnelRush {
	public class CameraLookAhead : MonoBehaviour {
		
		[Tooltip("Distance ahead to focus on")]
		public float lookatDist = 20;
	
		bool insideTunnel = true;

		public bool InsideTunnel {
			get {
				return insideTunnel;
			}
			set {
				insideTunnel = value;
			}
		}
		
		void Update ()
		{
			
			Vector3 lookat = transform.position + lookatDist * Vector3.forward;
			lookat +=  GameManager.LevelManager.CalcOffset(lookat.z) - GameManager.LevelManager.CameraOffset;

			Vector3 up = transform.position.normalized;
			// Inside, up points toward the world origin instead of away from it.
			if (insideTunnel)
				up = -up;
			
			transform.LookAt(lookat, up);
		}
	}
	
}
