using System;
using UnityEngine;
using Xunit;

// One test a job: each builds its objects on the stand-in engine and runs real frames through src/.
public class JobTests
{
	/// <summary>
	/// xUnit builds a new instance for each test, so this clears the shared engine state before
	/// every test. Otherwise objects from earlier tests would keep moving in later frames.
	/// </summary>
	public JobTests()
	{
		Engine.Objects.Clear();
		Engine.Keys.Clear();
	}

	private static GameObject At(float x, float y, float z)
	{
		GameObject o = new GameObject();
		o.transform.position = new Vector3(x, y, z);
		return o;
	}

	private static void Near(Vector3 expected, Vector3 actual)
	{
		Assert.True(Vector3.Distance(expected, actual) < 0.001f, $"expected {expected}, got {actual}");
	}

	[Fact]
	public void AutoCameraClosesPartOfTheGapBehindTheTarget()
	{
		GameObject camera = At(0, 5, 0);
		camera.AddComponent<AutoCamera>().Target = At(10, 0, 100).transform;
		Engine.Frame(0.1f);//0.1 x MoveSpeed 5 closes half the gap
		Near(new Vector3(5, 5, 25), camera.transform.position);
	}

	[Fact]
	public void ThirdPersonCameraGoesBehindTheTargetsFacingAndLooksAtIt()
	{
		GameObject target = At(0, 0, 0);
		target.transform.rotation = Quaternion.Euler(new Vector3(0, 90, 0));//facing +x, so behind is -x
		GameObject camera = At(0, 0, 0);
		camera.AddComponent<ThirdPersonCamera>().Target = target;
		Engine.Frame(0.1f);
		Near(new Vector3(-2, 0.1f, 0), camera.transform.position);//a tenth of the way to 20 behind and Height above
		// Forward points from (-2, 0.1, 0) to the target at the origin, which is (2, -0.1, 0)
		// scaled by 1 / sqrt(4 + 0.01).
		Near(new Vector3(2, -0.1f, 0) * (1 / MathF.Sqrt(4.01f)), camera.transform.TransformDirection(Vector3.forward));
		// 200 frames of 0.1 s, 20 s in all, to let the smoothing settle.
		for (int i = 0; i < 200; i++)
		{
			Engine.Frame(0.1f);
		}
		Near(new Vector3(-20, 1, 0), camera.transform.position);//settles Height above the target, not Height / Smoothing
	}

	[Fact]
	public void PlayerControllerMovesOneArrowAtATimeAndJumps()
	{
		GameObject player = At(0, 0, 0);
		Rigidbody body = player.AddComponent<Rigidbody>();
		player.AddComponent<PlayerController>();
		Engine.Keys.UnionWith(new[] { KeyCode.UpArrow, KeyCode.LeftArrow, KeyCode.Space });
		Engine.Frame(0.5f);
		Near(new Vector3(0, 2.5f, 0.5f), player.transform.position);//up wins over left; half a second of Jump moves it up
		Engine.Keys.Clear();
		for (int i = 0; i < 10; i++)
		{
			Engine.Frame(0.05f);
		}
		Assert.Equal(-5.0f, body.velocity.y, 3);//no Space pushes down with twice Jump a second, whatever the frame rate
	}

	[Fact]
	public void PlayerController2AcceleratesTurnsAndComesToRest()
	{
		GameObject car = At(0, 0, 0);
		car.AddComponent<PlayerController2>();
		Engine.Keys.Add(KeyCode.RightArrow);
		Engine.Frame(0.1f);
		Assert.Equal(3.0f, car.transform.rotation.eulerAngles.y);
		// Starts at 1 because one frame already ran, so 30 frames of 3 degrees make 90.
		for (int i = 1; i < 30; i++)
		{
			Engine.Frame(0.1f);
		}
		Engine.Keys.UnionWith(new[] { KeyCode.LeftArrow, KeyCode.UpArrow });//both turns cancel out
		for (int i = 0; i < 12; i++)
		{
			Engine.Frame(0.1f);
		}
		Assert.Equal(90.0f, car.transform.rotation.eulerAngles.y);
		Near(new Vector3(7.5f, 0, 0), car.transform.position);//0.1 + 0.2 + ... + 1, then MaxSpeed twice, along +x
		Engine.Keys.Clear();
		for (int i = 0; i < 15; i++)
		{
			Engine.Frame(0.1f);
		}
		Vector3 rest = car.transform.position;
		Engine.Frame(0.1f);
		Near(new Vector3(12, 0, 0), rest);//slows by Accell a frame
		Assert.Equal(rest, car.transform.position);//stopped, not reversing
	}

	[Fact]
	public void DogFollowsTheTargetAndJumpsAcrossTheLink()
	{
		GameObject target = At(3, 0, 7);
		GameObject dog = At(0, 0, 0);
		NavMeshAgent agent = dog.AddComponent<NavMeshAgent>();
		agent.isOnOffMeshLink = true;
		agent.currentOffMeshLinkData = new OffMeshLinkData { endPos = new Vector3(10, 0, 0) };
		dog.AddComponent<DogController>().TargetObject = target;
		Engine.Frame(0.25f);
		Assert.Equal(target.transform.position, agent.destination);
		Near(new Vector3(1, 0, 0), dog.transform.TransformDirection(Vector3.forward));//turned toward the end
		Engine.Frame(0.25f);
		Assert.Equal(20.0f, dog.transform.position.y, 3);//halfway, Jump above the start
		Engine.Frame(0.25f);
		Engine.Frame(0.25f);
		Assert.Equal(new Vector3(10, 0, 0), dog.transform.position);//moveTime is 1 s
		Assert.False(agent.isOnOffMeshLink);

		agent.isOnOffMeshLink = true;//the next link starts over
		agent.currentOffMeshLinkData = new OffMeshLinkData { startPos = new Vector3(10, 0, 0), endPos = new Vector3(10, 0, 10) };
		Engine.Frame(0.25f);
		// A quarter of the 1 s moveTime covers a quarter of the 10 units.
		Assert.Equal(2.5f, dog.transform.position.z);

		// With an invalid path the destination keeps the old target position, and the dog does not
		// move along the link.
		agent.pathStatus = NavMeshPathStatus.PathInvalid;
		target.transform.position = new Vector3(0, 0, 0);
		Engine.Frame(0.25f);
		Assert.Equal(new Vector3(3, 0, 7), agent.destination);
		Assert.Equal(2.5f, dog.transform.position.z);
	}
}
