/*
 * Tests the in-game scripts by building small scenes from prefabs and objects, running frames, and
 * checking where copies and moved objects end up. Several tests rely on stub rules: 0.02 s a
 * frame, triggers between colliders within one unit on x and y, and parents that add their
 * position to the child's.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayTests : Scene {
	[Fact]
	public void FollowerTakesThePlayersPosition() {
		GameObject player = new GameObject("Player");
		Add<FollowPlayer>("Camera").PlayerToFollow = player;
		GameObject.Find("Camera").transform.position = new Vector3(0, 0, -10);
		player.transform.position = new Vector3(1, 2, 3);
		Frames();
		// x and y follow the player, while the follower's own z stays -10.
		Assert.Equal(new Vector3(1, 2, -10), GameObject.Find("Camera").transform.position);
		player.transform.Translate(1, 0, 0);
		Frames();
		Assert.Equal(new Vector3(2, 2, -10), GameObject.Find("Camera").transform.position);
	}

	[Fact]
	public void RandomLevelCopiesOneRoomAtItsPosition() {
		GenLevel gen = Add<GenLevel>("Gen");
		gen.Rooms = new[] { GameObject.Prefab("A"), GameObject.Prefab("B") };
		gen.transform.position = new Vector3(4, 5, 0);
		Frames();
		// The scene holds the generator and exactly one copied room.
		GameObject room = Engine.scene.Single(g => g != gen.gameObject);
		Assert.Contains(room.name, new[] { "A(Clone)", "B(Clone)" });
		Assert.Equal(new Vector3(4, 5, 0), room.transform.position);
	}

	[Fact]
	public void RoomGeneratorAddsARoomEachTimeAsked() {
		RoomGen gen = Add<RoomGen>("Gen");
		gen.roomToGenerate = new[] { GameObject.Prefab("A"), GameObject.Prefab("B") };
		// Two frames leave the generator and one room.
		Frames(2);
		Assert.Equal(2, Engine.scene.Count);
		gen.genRoom = true;
		Frames();
		Assert.False(gen.genRoom);
		Assert.Equal(3, Engine.scene.Count);
		// lastGeneratedRoom indexes the prefab that was just copied.
		Assert.Equal(gen.roomToGenerate[gen.lastGeneratedRoom].name + "(Clone)", Engine.scene.Last().name);
	}

	[Fact]
	public void GridHasCellsAndBackgroundTiles() {
		GridCreation grid = Add<GridCreation>("Grid");
		grid.cellPrefab = GameObject.Prefab("Cell").transform;
		grid.bgTile1 = GameObject.Prefab("Tile1").transform;
		grid.bgTile2 = GameObject.Prefab("Tile2").transform;
		grid.bgTile1.gameObject.tag = "Tile1";
		grid.bgTile2.gameObject.tag = "Tile2";
		grid.Size = new Vector3(3, 2, 5);
		Frames();
		// Size (3, 2, 5) makes 3 x 2 cells at z 5, named by their x, y and z, from 005 to 215.
		GameObject[] cells = Engine.scene.Where(g => g.transform.position.z == 5).ToArray();
		GameObject[] tiles = Engine.scene.Where(g => g.name.StartsWith("BG")).ToArray();
		Assert.Equal(new[] { "005", "015", "105", "115", "205", "215" }, cells.Select(c => c.name));
		Assert.Equal(cells.Select(c => "BG" + c.name), tiles.Select(t => t.name));
		// There is one background tile per cell, each at z 0 and using one of the two tagged
		// tiles.
		Assert.All(tiles, t => Assert.Equal(0, t.transform.position.z));
		Assert.All(tiles, t => Assert.Contains(t.tag, new[] { "Tile1", "Tile2" }));
	}

	[Fact]
	public void PlayerSpawnsHereAtDepthMinusOne() {
		playerInstantiation spawn = Add<playerInstantiation>("Spawn");
		spawn.Player = GameObject.Prefab("Player");
		spawn.transform.position = new Vector3(2, 3, 4);
		Frames();
		// The player takes the spawner's x and y, with z set to -1.
		Assert.Equal(new Vector3(2, 3, -1), GameObject.Find("Player(Clone)").transform.position);
	}

	[Fact]
	public void SenderTeleportsTaggedObjectsAndReceiverNothing() {
		Teleport sender = Add<Teleport>("Sender");
		Teleport receiver = Add<Teleport>("Receiver");
		sender.TeleportReciever = receiver.gameObject;
		receiver.TeleportReciever = sender.gameObject;
		receiver.isReciever = true;
		receiver.transform.position = new Vector3(10, 0, 0);
		GameObject player = new GameObject("Player") { tag = "canTeleport" };
		GameObject rock = new GameObject("Rock");
		// In the stub, objects within one unit on x and y touch: the player at (0.5, 0.5) and the
		// rock at (-0.5, 0) both touch the sender at (0, 0), but only the tagged player is moved.
		foreach (GameObject g in new[] { sender.gameObject, receiver.gameObject, player, rock }) g.AddComponent<Collider2D>();
		player.transform.position = new Vector3(0.5f, 0.5f, 0);
		rock.transform.position = new Vector3(-0.5f, 0, 0);
		Frames(2);
		// At (10, 0) the player touches the receiver, which sends nothing back.
		Assert.Equal(new Vector3(10, 0, 0), player.transform.position);
		Assert.Equal(new Vector3(-0.5f, 0, 0), rock.transform.position);
	}

	[Fact]
	public void ObjectGoesOnceItsTimeHasPassed() {
		Add<DestroySelf>("Spark").timeBeforeIDestroy = 0.05f;
		// At 0.02 s a frame, two frames make 0.04 s, which is under 0.05; the third frame reaches
		// 0.06 and removes the object at frame end.
		Frames(2);
		Assert.NotNull(GameObject.Find("Spark"));
		Frames();
		Assert.Null(GameObject.Find("Spark"));
	}

	[Fact]
	public void ChildMovesWithTheObjectItFound() {
		GameObject ship = new GameObject("Ship");
		ParentChild child = Add<ParentChild>("Crew");
		child.ObjectToFind = "Ship";
		child.transform.position = new Vector3(1, 1, 0);
		Frames();
		// Parenting keeps the child's world position at (1, 1, 0).
		Assert.Same(ship.transform, child.transform.parent);
		ship.transform.Translate(2, 0, 0);
		// Moving the ship by 2 moves the child to (3, 1, 0).
		Assert.Equal(new Vector3(3, 1, 0), child.transform.position);
	}
}
