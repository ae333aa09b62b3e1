/*
 * A collectible whose Apply adds one to the continue-game ingot count.
 */
using UnityEngine;

namespace VelnoLia.TunnelRush {
	public class Ingot : Interactable
	{
		protected override void Apply()
		{
			GameData.ContinueGameRestIngot++;
		}
	}
	
}
