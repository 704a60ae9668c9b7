/*
 * Drives game components through scripted scenes, fake touches, input axes, buttons and timed
 * frames, then asserts on the transforms, textures, flags and output that result. Most tests go
 * through Built, which hands a setup action to the Level02 scene, loads that scene and returns one
 * named object for the assertions. Some state outside the scene, such as the static fields on
 * changetexture, guiControl and StaticVariables, is read directly after the frames have run.
 */
using UnityEngine;
using Xunit;

public class PieceTests : GameTest
{
	/// <summary>
	/// Registers build as the setup for Level02, loads that scene and returns the object named
	/// name. Tests that call it twice, such as the crane and horn tests, get a second loaded
	/// Level02 for their second case.
	/// </summary>
	static GameObject Built(string name, System.Action build)
	{
		Host.Scene("Level02", build);
		Load("Level02");
		return Find(name);
	}

	[Fact]
	public void SwipingTheLeverShiftsTheGearDownAndUp()
	{
		GameObject gear = Built("Gear", () =>
		{
			changetexture lever = Scenes.Make("Lever").AddComponent<changetexture>();
			lever.gear = Scenes.Make("Gear");
			lever.gearset = Scenes.Gui("Gear Set", 0.9f, 0.3f);
			lever.gearset.transform.localScale = new Vector3(0, 0, 1);
		});
		Assert.Equal("Up", gear.guiTexture.texture.name);
		// The first touch begins at height 300. The second moves 10 pixels down to 290, which
		// should switch the gear to Down. The third moves up to 310 and should switch it back to
		// Up.
		Host.Touch(new Touch { position = new Vector2(1200, 300), phase = TouchPhase.Began });
		Host.Frame(0.02f);
		Host.Touch(new Touch { position = new Vector2(1200, 290), phase = TouchPhase.Moved });
		Host.Frame(0.02f);
		Assert.Equal("Down", gear.guiTexture.texture.name);
		Assert.True(changetexture.swipegear);
		Assert.Equal(128f / 160f, guiControl.xval, 3);
		Host.Touch(new Touch { position = new Vector2(1200, 310), phase = TouchPhase.Moved });
		Host.Frame(0.02f);
		Assert.Equal("Up", gear.guiTexture.texture.name);
		Assert.False(changetexture.swipegear);
	}

	[Fact]
	public void TheButtonCalculationsRunInOrder()
	{
		// The four expected values below are fixed results for these inputs: 100, 50, 1280 and
		// 480.
		guiControl.buttoncalculations(100, 50, 1280, 480);
		Assert.Equal(2, guiControl.xval, 3);
		Assert.Equal(37.5f, guiControl.xdashval, 3);
		Assert.Equal(12.8f, guiControl.ydashval, 3);
		Assert.Equal(25.6f, guiControl.zval, 3);
	}

	[Fact]
	public void TheBallMovesRelativeToTheCameraOnTheGround()
	{
		GameObject ball = Built("Ball", () =>
		{
			// A yaw of 90 degrees turns the camera's forward direction, flattened onto the ground,
			// into world +x. Vertical input should therefore move the ball along x, by about 5
			// units in one second.
			Scenes.MainCamera().transform.rotation = Quaternion.Euler(30, 90, 0);
			Scenes.Make("Ball").AddComponent<BallUserControl>();
		});
		Host.Axis("Vertical", 1);
		Host.Run(1);
		Assert.InRange(ball.transform.position.x, 4.5f, 5.5f);
		Assert.Equal(0, ball.transform.position.y, 3);
		Assert.Equal(0, ball.transform.position.z, 3);
		Host.Axis("Vertical", 0);
		// With the axis back at zero, a held Jump should lift the ball about 5 units in one
		// second.
		Host.Button("Jump", true);
		Host.Run(1);
		Assert.InRange(ball.transform.position.y, 4.5f, 5.5f);
	}

	[Fact]
	public void WithoutACameraTheBallMovesAlongTheWorldAxes()
	{
		// No camera is rotated here, so Horizontal -1 is expected to move the ball along world -x
		// with no drift in z.
		GameObject ball = Built("Ball", () => Scenes.Make("Ball").AddComponent<BallUserControl>());
		Host.Axis("Horizontal", -1);
		Host.Run(1);
		Assert.InRange(ball.transform.position.x, -5.5f, -4.5f);
		Assert.Equal(0, ball.transform.position.z, 3);
	}

	[Fact]
	public void TheFollowCameraSettlesBehindAndAboveItsTarget()
	{
		GameObject follower = Built("Follower", () =>
		{
			GameObject target = Scenes.Make("Target");
			target.transform.position = new Vector3(0, 0, 10);
			Scenes.Make("Follower").AddComponent<SmoothFollow2>().target = target.transform;
		});
		// The follower should settle 3 units behind the target at z 10 and 3 units above it. From
		// (0, 3, 7), the direction to (0, 0, 10) is (0, -3, 3), which normalises to the asserted
		// forward (0, -0.7071, 0.7071).
		Host.Run(3);
		Vector3 at = follower.transform.position, facing = follower.transform.forward;
		Assert.Equal(3, at.y, 2);
		Assert.Equal(7, at.z, 2);
		Assert.Equal(-0.7071f, facing.y, 2);
		Assert.Equal(0.7071f, facing.z, 2);
	}

	[Fact]
	public void TheTitleCameraFliesItsPathOnceTheTitleStarts()
	{
		// Loads the Intro scene as it is, without a Built setup, so this test depends on that
		// scene's own camera and path objects.
		Load("Intro");
		GameObject camera = Find("Main Camera");
		Host.Run(5);
		Assert.True(StaticVariables.titleCam);
		Assert.False(camera.GetComponent<LookatTarget>().enabled);
		Assert.Equal(20, camera.transform.position.x, 2);
		Assert.Equal(-30, camera.transform.position.z, 2);
		Assert.InRange(camera.GetComponent<Camera>().fieldOfView, 49, 50);
		Assert.InRange(camera.transform.forward.x, -0.8f, -0.7f);
	}

	[Fact]
	public void TheSkipCameraFliesItsOwnPath()
	{
		GameObject camera = Built("Main Camera", () =>
		{
			Scenes.MainCamera().AddComponent<SkipCamTitle>();
			iTweenPath path = Scenes.Make("Skip Path").AddComponent<iTweenPath>();
			path.pathName = "CameraTitleSkip";
			// The path has a single node, so the camera is expected to reach x 7.5 halfway
			// through. The check at 7.5 uses zero decimal places, and the camera should be at 15
			// after 1.5 seconds in all.
			path.nodes = new[] { new Vector3(15, 0, 0) };
		});
		Host.Run(0.5f);
		Assert.Equal(7.5f, camera.transform.position.x, 0);
		Host.Run(1);
		Assert.Equal(15, camera.transform.position.x, 2);
		Assert.Equal(60, camera.GetComponent<Camera>().fieldOfView);
	}

	[Fact]
	public void CranesSwingTwentyOnLevel13AndTenElsewhere()
	{
		Host.Scene("Level13", () =>
		{
			Scenes.Make("Crane").AddComponent<CraneShift>();
			Scenes.Make("Crane Opp", tag: "CraneOpp").AddComponent<CraneShift>();
		});
		Load("Level13");
		// On Level13, the crane tagged CraneOpp is expected to finish on the opposite side from
		// the plain crane: x 5 against x 15.
		Host.Run(2.98f);
		Assert.Equal(15, Find("Crane").transform.position.x, 2);
		Assert.Equal(5, Find("Crane Opp").transform.position.x, 2);
		// Rebuilding through Built loads Level02 instead, which covers the other-level case.
		GameObject crane = Built("Crane", () => Scenes.Make("Crane").AddComponent<CraneShift>());
		Host.Run(0.98f);
		Assert.Equal(0, crane.transform.position.x, 2);
	}

	[Fact]
	public void AnObstacleTurnsOnlyOnceThePlayerTouchesItButWheelsAlwaysSpin()
	{
		GameObject arm = Built("Crane Arm", () =>
		{
			Scenes.Make("Crane Arm").AddComponent<RotateObstacle>().speed = 90;
			Scenes.Make("Wheel", tag: "Wheel").AddComponent<RotateObstacle>().speed = 90;
		});
		Host.Run(0.98f);
		// After almost a second, the untouched arm still faces +z. The Wheel-tagged object has
		// already turned its forward vector down to -y.
		Assert.Equal(1, arm.transform.forward.z, 3);
		Assert.Equal(-1, Find("Wheel").transform.forward.y, 3);
		// A trigger from a Player-tagged object starts the arm. One second at speed 90 should
		// swing its forward vector from +z to +x.
		arm.SendMessage("OnTriggerEnter", Marker("Car", "Player"));
		Host.Run(1);
		Assert.Equal(1, arm.transform.forward.x, 3);
	}

	[Fact]
	public void AVehicleDrivesTowardTheFarMarkerAndTurnsBackThere()
	{
		GameObject truck = Built("Truck", () =>
		{
			StraightVehicle vehicle = Scenes.Make("Truck").AddComponent<StraightVehicle>();
			vehicle.initialPosition = Scenes.Make("Start");
			vehicle.finalPosition = Scenes.Make("End");
			vehicle.finalPosition.transform.position = new Vector3(100, 0, 0);
		});
		Host.Run(10);
		float far = truck.transform.position.x;
		// The marker sits at x 100, and after 10 seconds the truck is expected to be only a
		// quarter to a third of the way there.
		Assert.InRange(far, 25, 35);
		// Entering a Wp2-tagged trigger should reverse the truck: its x falls afterward and its up
		// vector points along -z.
		truck.SendMessage("OnTriggerEnter", Marker("Far Marker", "Wp2"));
		Host.Run(1);
		Assert.True(truck.transform.position.x < far);
		Assert.Equal(-1, truck.transform.up.z, 3);
	}

	[Fact]
	public void TheDropHidesItsDustAndFadesItsShadowIn()
	{
		GameObject dust = null;
		GameObject shadow = Built("Shadow", () =>
		{
			DropEffect drop = Scenes.Make("Drop").AddComponent<DropEffect>();
			drop.delay = 1.5f;
			drop.shadow = Scenes.Gui("Shadow", 0.5f, 0.5f).gameObject;
			drop.shadow.guiTexture.color = new Color(0, 0, 0, 0);
			drop.DustEffect = dust = Scenes.Make("Dust");
		});
		Assert.False(dust.activeInHierarchy);
		// At 1.4 seconds the drop is still inside its 1.5-second delay, so the shadow stays
		// transparent. By 3.54 seconds it should be fully opaque.
		Host.Run(1.4f);
		Assert.Equal(0, shadow.guiTexture.color.a);
		Host.Run(2.14f);
		Assert.Equal(1, shadow.guiTexture.color.a);
	}

	[Fact]
	public void TheEdgeWarningShowsOnThePlayerAndFadesAfterSixSeconds()
	{
		GameObject popUp = null;
		GameObject edge = Built("Edge", () => Scenes.Make("Edge").AddComponent<EdgePopUp>().edgePopUp = popUp = Scenes.Gui("Edge Warning", 0.5f, 0.5f).gameObject);
		Assert.False(popUp.activeInHierarchy);
		edge.SendMessage("OnTriggerEnter", Marker("Car", "Player"));
		// Half a second before the six-second mark the warning is at alpha 0.5. By 7.5 seconds it
		// has faded to zero.
		Host.Run(5);
		Assert.Equal(0.5f, popUp.guiTexture.color.a, 3);
		Host.Run(2.5f);
		Assert.Equal(0, popUp.guiTexture.color.a, 3);
	}

	[Fact]
	public void SmokeShowsWhenThePlayerLeavesTheTurn()
	{
		GameObject smoke = null;
		GameObject turn = Built("Turn", () => Scenes.Make("Turn").AddComponent<TurnSmoke>().driftSmoke = smoke = Scenes.Make("Smoke"));
		Assert.False(smoke.activeInHierarchy);
		// Exits by a non-Player tag must leave the smoke hidden. SendMessage runs the handler at
		// once, so no frame is needed before the check.
		turn.SendMessage("OnTriggerExit", Marker("Cone", "obstacle"));
		Assert.False(smoke.activeInHierarchy);
		turn.SendMessage("OnTriggerExit", Marker("Car", "Player"));
		Assert.True(smoke.activeInHierarchy);
	}

	[Fact]
	public void TheParticlesOfTheSecondChildStopAfterTheDelay()
	{
		ParticleEmitter sparks = null;
		Built("Fire", () =>
		{
			GameObject fire = Scenes.Make("Fire");
			fire.AddComponent<ParticleStopper>()._delay = 1;
			Scenes.Make("Smoke", fire).AddComponent<ParticleEmitter>();
			sparks = Scenes.Make("Sparks", fire).AddComponent<ParticleEmitter>();
		});
		// With a delay of 1, the second child emitter, Sparks, is still emitting at 0.9 seconds
		// and has stopped by 1.1 seconds.
		Host.Run(0.9f);
		Assert.True(sparks.emit);
		Host.Run(0.2f);
		Assert.False(sparks.emit);
	}

	[Fact]
	public void AVehicleHittingThePlayerPlaysTheLevelsSoundOrElseItsOwn()
	{
		GameObject van = Built("Van", () =>
		{
			Scenes.Make("Van").AddComponent<VLC>()._hitSound = new AudioClip { name = "Own Horn" };
			GameManager manager = Scenes.Make("GameManager").AddComponent<GameManager>();
			manager.vlcSound = new AudioClip { name = "Level Horn" };
			manager.levelFailPage = Scenes.Make("Level Fail Page");
			manager.cars = new GameObject[0];
		});
		Collision player = new Collision(Scenes.Make("Car", tag: "Player"));
		// When the scene has a GameManager, the van should play the manager's clip rather than its
		// own. The second Built leaves the manager out, so the van falls back to its own clip.
		Assert.Contains("Sound Level Horn", Output(() => van.SendMessage("OnCollisionEnter", player)));
		van = Built("Van", () => Scenes.Make("Van").AddComponent<VLC>()._hitSound = new AudioClip { name = "Own Horn" });
		Assert.Contains("Sound Own Horn", Output(() => van.SendMessage("OnCollisionEnter", player)));
	}

	[Fact]
	public void UIElementsSlideInFromTheirSideAndGrow()
	{
		GameObject sign = Built("Sign", () =>
		{
			GameObject made = Scenes.Make("Sign");
			made.transform.position = new Vector3(0.5f, 0.5f, 0);
			MoveUIBase move = made.AddComponent<MoveUIBase>();
			move.xDir = move.left = move.scale = true;
			move.time = 1;
			move.delay = 0.5f;
		});
		// With xDir and left set, the sign starts one unit left of its placed x of 0.5. After the
		// delay and the one-second move it returns there, grown to scale 1.5.
		Assert.Equal(-0.5f, sign.transform.position.x, 3);
		Host.Run(2);
		Assert.Equal(0.5f, sign.transform.position.x, 3);
		Assert.Equal(1.5f, sign.transform.localScale.x, 3);
		sign = Built("Sign", () =>
		{
			GameObject made = Scenes.Make("Sign");
			made.transform.position = new Vector3(0.5f, 0.2f, 0);
			MoveUIBase move = made.AddComponent<MoveUIBase>();
			move.xDir = move.yDir = move.left = move.up = true;
			move.time = 1;
		});
		// With both axes, left and up set and no scale, the sign should end exactly at its placed
		// position.
		Host.Run(2);
		Assert.Equal(0.5f, sign.transform.position.x, 3);
		Assert.Equal(0.2f, sign.transform.position.y, 3);
	}
}
