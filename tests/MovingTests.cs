/*
 * These tests check movement and the cameras on a saved game after the start button, through typed
 * commands. At and Yaw read positions and yaws by path. Landed also waits 3 seconds and asserts
 * that the fly camera is no longer flying, so tests built on it begin with EN controllable. The
 * tests steer by setting joystick sticks, Input.mousePosition and Input.touches, advance time with
 * wait, and compare transforms, animator parameters and script fields.
 */
using UnityEngine;
using Xunit;

public class MovingTests
{
	static Vector3 At(string path) => (Vector3)Commands.Resolve(path);
	static float Yaw(string path) => ((Transform)Commands.Resolve(path)).eulerAngles.y;

	/// <summary>A made character, continued: the camera has flown to the player and orbits him.</summary>
	static Game Landed()
	{
		var game = NewGameTests.Saved();
		game.Run("tap gameLogic.startButton", "wait 3");
		Assert.Equal("False", game.Show("freeCamera.isfly"));
		return game;
	}

	[Fact]
	public void TheJoystickWalksThePlayerOnceTheCameraHasFlownToHim()
	{
		var game = NewGameTests.Saved();
		// The stick is pushed while the camera still flies, and EN stays at the origin. Once the
		// flight ends, within 3 more seconds EN is over 10 units along +z with no sideways drift.
		game.Run("tap gameLogic.startButton", "set motor.moveJoy.stick 0 1", "wait 0.5");
		Assert.Equal(Vector3.zero, At("EN.transform.position"));
		Assert.Equal("True", game.Show("freeCamera.isfly"));
		game.Run("wait 3");
		Assert.Equal("False", game.Show("freeCamera.isfly"));
		var p = At("EN.transform.position");
		Assert.True(p.z > 10f && Mathf.Abs(p.x) < 0.01f, p.ToString());
		// The setal flag follows the stick, true while it is pushed and false as soon as it is
		// released, with no wait in between.
		Assert.Contains("[setal, True]", game.Show("motor.animator.parameters"));
		game.Run("set motor.moveJoy.stick 0 0");
		Assert.Contains("[setal, False]", game.Show("motor.animator.parameters"));
		game.Clean();
	}

	[Fact]
	public void TheRightJoystickOrbitsTheCameraAndTheWalkFollowsItsView()
	{
		var game = Landed();
		var before = At("flycamera.transform.position");
		// Half a second of sideways right stick must swing the camera more than a unit, while
		// keeping its distance from EN to three decimals.
		game.Run("set freeCamera.Joy.stick 1 0", "wait 0.5", "set freeCamera.Joy.stick 0 0");
		var camera = At("flycamera.transform.position");
		Assert.True((camera - before).magnitude > 1f);
		Assert.Equal((before - At("EN.transform.position")).magnitude, (camera - At("EN.transform.position")).magnitude, 3);
		var view = ((Transform)Commands.Resolve("flycamera.transform")).forward;
		// This is the camera's view flattened onto the ground plane. A forward stick must then
		// move EN within about 8 degrees of it, since a dot above 0.99 means an angle under
		// acos(0.99) ≈ 8.1°.
		view = new Vector3(view.x, 0f, view.z).normalized;
		var start = At("EN.transform.position");
		game.Run("set motor.moveJoy.stick 0 1", "wait 0.5");
		var walked = (At("EN.transform.position") - start).normalized;
		Assert.True(Vector3.Dot(walked, view) > 0.99f, walked + " " + view);
		game.Clean();
	}

	[Fact]
	public void TappingTheGroundWalksThePlayerThereButNotAfterADrag()
	{
		var game = Landed();
		// A touch in the Moved phase sets isRotate. The Ended touch that follows clears it but
		// must not move EN.
		game.Run("set movetoclick.enabled True", "set Input.mousePosition 640 500 0", "set Input.touches Moved 5 0");
		Assert.Equal("True", game.Show("movetoclick.isRotate"));
		game.Run("set Input.touches Ended", "wait 1");
		Assert.Equal("False", game.Show("movetoclick.isRotate"));
		Assert.Equal(Vector3.zero, At("EN.transform.position"));
		// A second Ended touch, with no drag before it, counts as a tap. The target lies ahead on
		// the ground at y 0 and z over 5. EN is at z 2 to one decimal after a second and reaches
		// the target within 3 more seconds, with setal true while walking and false on arrival.
		game.Run("set Input.touches Ended", "wait 1");
		var target = At("movetoclick.targetPosition");
		Assert.True(target.z > 5f && Mathf.Abs(target.x) < 0.01f && target.y == 0f, target.ToString());
		Assert.Equal(2f, At("EN.transform.position").z, 1);
		Assert.Contains("[setal, True]", game.Show("EN.Animator.parameters"));
		game.Run("wait 3");
		Assert.Equal(target, At("EN.transform.position"));
		Assert.Contains("[setal, False]", game.Show("EN.Animator.parameters"));
		// Pushing movetoclick's own stick fully sideways for a second turns EN to a yaw of 90
		// degrees.
		game.Run("set movetoclick.Joy.stick 1 0", "wait 1");
		Assert.Equal(90f, Yaw("EN.transform"), 1);
		game.Clean();
	}

	[Fact]
	public void TheCameraFliesToAMountAndHandsTheViewBackAsTheMountSays()
	{
		var game = Landed();
		// The huzo mount pulls the camera onto it and leaves isfly on. The shoe mount hands the
		// view back to playermount within 3.5 seconds, and isfly goes off once the camera is back
		// at playermount.
		game.Run("set flycamera.Huzomount.position 0 3 5", "tap flycamera.setMountToHuzo", "wait 3");
		Assert.True((At("flycamera.transform.position") - new Vector3(0f, 3f, 5f)).magnitude < 0.01f);
		Assert.Equal("True", game.Show("freeCamera.isfly"));
		game.Run("set flycamera.mount_shoe.position 20 3 5", "tap flycamera.setMountToShoe", "wait 0.5");
		Assert.Same(Commands.Resolve("flycamera.mount_shoe"), Commands.Resolve("flycamera.currentmount"));
		game.Run("wait 3");
		Assert.Same(Commands.Resolve("flycamera.playermount"), Commands.Resolve("flycamera.currentmount"));
		game.Run("wait 4");
		Assert.Equal("False", game.Show("freeCamera.isfly"));
		Assert.True((At("flycamera.playermount.position") - At("flycamera.transform.position")).magnitude < 0.01f);
		// The creator, creator-arc and no-human mounts each hold the camera at their own position,
		// with isfly still on after 3 seconds.
		foreach (var (mount, field) in new[] { ("Creator", "creatormount"), ("CreatorArc", "creatormountArc"), ("NoHuman", "noHumanmount") })
		{
			game.Run("set flycamera." + field + ".position 1 2 3", "tap flycamera.setMountTo" + mount, "wait 3");
			Assert.Equal(mount + " (1.0, 2.0, 3.0) True", mount + " " + At("flycamera.transform.position") + " " + game.Show("freeCamera.isfly"));
		}
		game.Clean();
	}

	[Fact]
	public void DragsOrbitTheTouchCamerasAroundThePlayer()
	{
		var game = Landed();
		var cameras = new[] { "camIM", "camIM_creator", "MouseOrbitImproved" };
		// A one-finger drag, and then a drag by the second of two fingers, must each turn all
		// three touch cameras by more than 10 degrees of yaw.
		var before = System.Array.ConvertAll(cameras, c => Yaw(c + ".transform"));
		float distance = (At("MouseOrbitImproved.transform.position") - At("EN.transform.position")).magnitude;
		// MouseOrbitImproved starts 5 units from EN and keeps that distance through both drags, to
		// three decimals.
		Assert.Equal(5f, distance, 3);
		Assert.Equal(At("camIM.transform.position"), At("camIM_creator.transform.position"));
		game.Run("set Input.touches Moved 5 0", "wait 0.2", "set Input.touches Ended");
		for (int i = 0; i < cameras.Length; i++) Assert.True(Mathf.Abs(Yaw(cameras[i] + ".transform") - before[i]) > 10f, cameras[i]);
		before = System.Array.ConvertAll(cameras, c => Yaw(c + ".transform"));
		game.Run("set Input.touches Stationary Moved 5 0", "wait 0.2", "set Input.touches Ended");
		for (int i = 0; i < cameras.Length; i++) Assert.True(Mathf.Abs(Yaw(cameras[i] + ".transform") - before[i]) > 10f, "second finger " + cameras[i]);
		Assert.Equal(distance, (At("MouseOrbitImproved.transform.position") - At("EN.transform.position")).magnitude, 3);
		// While isEnterOnObject is set, a drag must leave camIM where it was. The flag is cleared
		// again afterwards.
		game.Run("set player.isEnterOnObject True");
		var held = At("camIM.transform.position");
		game.Run("set Input.touches Moved 5 0", "wait 0.2", "set Input.touches Ended");
		Assert.Equal(held, At("camIM.transform.position"));
		game.Run("set player.isEnterOnObject False");
		game.Clean();
	}

	[Fact]
	public void TheCreatorAndTrainingCamerasSwayBackAndForth()
	{
		var game = Landed();
		float min = 360f, max = 0f;
		// Samples the training camera's yaw every 0.02 seconds for 6 seconds. The bounds below ask
		// for a sway of 18 to 30 degrees either side of 180, for example a minimum of 155 and a
		// maximum of 205.
		for (int i = 0; i < 300; i++)
		{
			game.Run("wait 0.02");
			float y = Yaw("cameraTrain.cam_camera.transform");
			min = System.Math.Min(min, y); max = System.Math.Max(max, y);
		}
		Assert.True(min < 162f && min > 150f && max > 198f && max < 210f, min + " " + max);
		// Past 340 degrees the creator camera turns right (the yaw falls), below 310 left (it rises).
		foreach (var (position, rises) in new[] { ("0.3 2.5 -0.95", false), ("0.8 2.5 -0.6", true) })
		{
			// Each position is set and one frame is run before the starting yaw is read, so the
			// comparison covers only the following half second.
			game.Run("set cameraCreator.go_camera.transform.position " + position, "wait 0.02");
			float from = Yaw("cameraCreator.go_camera.transform");
			game.Run("wait 0.5");
			Assert.Equal(rises, Yaw("cameraCreator.go_camera.transform") > from);
		}
		game.Clean();
	}

	[Fact]
	public void TheShakeJittersOnlyWhileItLastsAndLookAtCamFacesItsTarget()
	{
		var game = Landed();
		var still = At("camera_shake.transform.localPosition");
		// The shake moves the local position at once and restores it exactly within 0.4 seconds,
		// with shake back at 0.
		game.Run("tap edzes.Camera_Shaking 0.1 0.3");
		Assert.NotEqual(still, At("camera_shake.transform.localPosition"));
		game.Run("wait 0.4");
		Assert.Equal(still, At("camera_shake.transform.localPosition"));
		Assert.Equal("0", game.Show("camera_shake.shake"));
		game.Run("set lookAtCam.target.position 5 0 0");
		// With its target moved to (5, 0, 0), lookAtCam must face it at a yaw of 90 degrees, to
		// two decimals.
		Assert.Equal(90f, Yaw("lookAtCam.transform"), 2);
		game.Clean();
	}
}
