/*
 * xUnit facts that build objects on the stub engine, step frames by hand and check camera
 * look-ahead and up flip, shake pause and fade, block length over mirrored parts, single user
 * registration and ingot pickup. The stub's scene list is static, so objects from earlier facts
 * also receive each frame.
 */
using System;
using UnityEngine;
using VelnoLia.TunnelRush;
using Xunit;

public class Tests {
	[Fact]
	public void CameraLooksAtBentPointAndFlipsUp() {
		var game = new GameObject();
		var level = game.AddComponent<LevelManager>();
		game.AddComponent<GameManager>();
		var cam = new GameObject();
		cam.transform.localPosition = new(0, -3, 5);
		var look = cam.AddComponent<CameraLookAhead>();
		level.cameraTransform = cam.transform;
		GameObject.Frame(0.02f);
		// The expected look direction points 20 units ahead of the camera's z = 5, shifted by the
		// bend offset there minus the offset at the camera.
		var bent = new Vector3(0, 0, 20) + level.CalcOffset(25) - level.CalcOffset(5);
		Assert.Equal(0, (cam.transform.forward - bent.normalized).magnitude, 4);
		var radial = cam.transform.position.normalized;
		// Inside the tunnel, up is expected to oppose the radial direction from the axis; once
		// InsideTunnel is cleared, it follows it.
		Assert.Equal(-radial.z, cam.transform.up.z);
		look.InsideTunnel = false;
		GameObject.Frame(0.02f);
		Assert.Equal(radial.z, cam.transform.up.z);
	}

	[Fact]
	public void ShakeHoldsWhilePausedAndFades() {
		var shake = new GameObject().AddComponent<CameraShake>();
		shake.Shake(1);
		GameObject.Frame(0.1f);
		var held = shake.transform.localPosition;
		GameObject.Frame(0);
		Assert.Equal(held, shake.transform.localPosition);
		for (int i = 0; i < 30; i++) GameObject.Frame(0.1f);
		Assert.True(shake.transform.localPosition.magnitude < 0.01f);
	}

	[Fact]
	public void BlockLengthSpansChildMeshesMirroredToo() {
		var block = new GameObject().AddComponent<LevelBlock>();
		var mesh = new Mesh { bounds = new() { min = new(-1, -1, -2), max = new(1, 1, 2) } };
		for (int i = 0; i < 2; i++) {
			var part = new GameObject(block.gameObject);
			part.transform.localPosition = new(0, 0, 5 * i);
			// With scales 1 and −5, the second part spans z −5..15 (5 ± 2·5) and the first −2..2,
			// so the whole block is 20 long.
			part.transform.localScale = new(1, 1, 1 - 6 * i);
			part.AddComponent<MeshFilter>().sharedMesh = mesh;
		}
		block.CalcBounds();
		Assert.Equal(20, block.BlockLength);
	}

	[Fact]
	public void UserIsRegisteredOnceWithLocation() {
		Servers.Start();
		var users = new GameObject().AddComponent<Users>();
		Assert.ThrowsAny<Exception>(() => users.GetUserInfoFromClient("{\"userId\":"));
		Assert.Empty(Servers.Posted);
		users.GetUserInfoFromClient("{\"userId\":\"7\"}");
		users.GetUserInfoFromClient("{\"userId\":\"8\"}");
		var sent = JsonUtility.FromJson<Users.User>(Assert.Single(Servers.Posted));
		Assert.Equal("Localhost", sent.location.city);
		// The stub server answers the first POST with its count as 24 hex digits, stored as the
		// id; the second user posts nothing.
		Assert.Equal("000000000000000000000001", PlayerPrefs.GetString("_id", ""));
	}

	[Fact]
	public void IngotAddsOneAndIsRemoved() {
		var pickup = new GameObject();
		pickup.AddComponent<Ingot>();
		int before = GameData.ContinueGameRestIngot;
		pickup.GetComponent<Interactable>().OnCollected();
		Assert.Equal(before + 1, GameData.ContinueGameRestIngot);
		Assert.Null(pickup.GetComponent<Interactable>());
	}
}
