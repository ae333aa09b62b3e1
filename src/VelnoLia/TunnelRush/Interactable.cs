/*
 * Collecting runs the subclass effect, then removes this component.
 */
using UnityEngine;

namespace VelnoLia.TunnelRush {
	public abstract class Interactable : MonoBehaviour
	{
		public void OnCollected()
		{
			Apply();
			Destroy(this);
		}
		
		protected abstract void Apply();
	}
	
}
