/*
 * Captures this object's LevelManager in Awake and exposes it statically; it is null if none was
 * added before.
 */
using UnityEngine;

namespace VelnoLia.TunnelRush {
	public class GameManager : MonoBehaviour {
		
		static LevelManager levelManager;
		
		public static LevelManager LevelManager {
			get {
				return levelManager;
			}
		}
		
		void Awake() {
			levelManager = GetComponent<LevelManager>();
		}
	}
}
