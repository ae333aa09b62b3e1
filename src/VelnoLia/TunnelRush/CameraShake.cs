/*
 * Jitters the camera's local position randomly, with amplitude set by Shake and easing toward zero
 * each frame.
 */
using UnityEngine;

namespace VelnoLia.TunnelRush {
	public class CameraShake : MonoBehaviour
	{	
		private float shakeAmount  = 0;
		private float shakeDecay = 2;
		
		// Update is called once per frame
		void Update () {
			
			// Skipped when deltaTime is zero, so a paused game freezes both offset and decay.
			if (Time.deltaTime > 0)
			{
				transform.localPosition = Random.insideUnitSphere * shakeAmount;

				shakeAmount = Mathf.Lerp(shakeAmount, 0, shakeDecay * Time.deltaTime);
			}
		}
	    
		public void Shake(float amount)
		{
			shakeAmount = amount;
		}
	}
	
}
