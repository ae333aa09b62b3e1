/*
 * Starts the loopback servers and builds a scene: level and game managers on one object, a camera
 * with a shaking child, and a two-part block. It then steps frames, registers each argument as
 * user JSON, shakes, measures the block and collects an ingot twice. Finally it logs the camera,
 * shake, block and ingot values.
 */
using UnityEngine;
using VelnoLia;
using VelnoLia.TunnelRush;

Servers.Start();
var users = new GameObject().AddComponent<Users>();
var game = new GameObject();
var level = game.AddComponent<LevelManager>();
// Added after LevelManager because the stub runs Awake inside AddComponent, and GameManager's
// Awake looks that component up at that moment.
game.AddComponent<GameManager>();
var cam = new GameObject();
cam.transform.localPosition = new(0, -3, 0);
cam.AddComponent<CameraLookAhead>();
level.cameraTransform = cam.transform;
var shake = new GameObject(cam).AddComponent<CameraShake>();
var block = new GameObject().AddComponent<LevelBlock>();
var mesh = new Mesh { bounds = new() { min = new(-1, -1, -2), max = new(1, 1, 2) } };
for (int i = 0; i < 2; i++) {
	var part = new GameObject(block.gameObject);
	part.transform.localPosition = new(0, 0, 10 * i);
	part.transform.localScale = new(1, 1, 1 - 2 * i);
	part.AddComponent<MeshFilter>().sharedMesh = mesh;
}
GameObject.Frame(0.02f);
foreach (var json in args) users.GetUserInfoFromClient(json);
shake.Shake(1);
GameObject.Frame(0.02f);
block.CalcBounds();
AdvertManager.ShowRewardedAd(success => Debug.Log("reward " + success));
var pickup = new GameObject();
pickup.AddComponent<Ingot>();
pickup.GetComponent<Interactable>()?.OnCollected();
pickup.GetComponent<Interactable>()?.OnCollected();
Debug.Log($"camera forward {cam.transform.forward} up {cam.transform.up}, shake {shake.transform.localPosition}");
Debug.Log($"block length {block.BlockLength}, ingots {GameData.ContinueGameRestIngot}");
