// The start: builds one scene with all five scripts, holds the keys named after the frame count
// (KeyCode names), runs the frames at 60 fps and prints where everything is.
using System;
using System.Linq;
using UnityEngine;

// The first argument is the frame count; int.Parse throws if it is missing or not a number.
int frames = int.Parse(args[0]);
foreach (string key in args.Skip(1))
{
	// Keys are never released, so each named key stays held for every frame. An unknown name makes
	// Enum.Parse throw.
	Engine.Keys.Add(Enum.Parse<KeyCode>(key));
}

GameObject player = new GameObject();
player.AddComponent<Rigidbody>();
player.AddComponent<PlayerController>();

GameObject car = new GameObject();
car.transform.position = new Vector3(10, 0, 0);
car.AddComponent<Rigidbody>();
car.AddComponent<PlayerController2>();

GameObject autoCamera = new GameObject();
autoCamera.AddComponent<AutoCamera>().Target = player.transform;
GameObject followCamera = new GameObject();
followCamera.AddComponent<ThirdPersonCamera>().Target = car;

GameObject dog = new GameObject();
dog.transform.position = new Vector3(-10, 0, 0);
NavMeshAgent agent = dog.AddComponent<NavMeshAgent>();
agent.isOnOffMeshLink = true;//the link runs from where the dog stands to 10 units ahead
agent.currentOffMeshLinkData = new OffMeshLinkData { startPos = dog.transform.position, endPos = new Vector3(-10, 0, 10) };
dog.AddComponent<DogController>().TargetObject = player;

for (int frame = 1; frame <= frames; frame++)
{
	Engine.Frame(1.0f / 60.0f);
	// Prints every tenth frame and the last one, so a count that is not a multiple of ten still
	// shows the final state.
	if (frame % 10 == 0 || frame == frames)
	{
		Console.WriteLine($"frame {frame}: player {player.transform.position} car {car.transform.position} heading {car.transform.rotation.eulerAngles.y:F0}");
		Console.WriteLine($"  cameras {autoCamera.transform.position} {followCamera.transform.position} dog {dog.transform.position} on link {agent.isOnOffMeshLink} destination {agent.destination}");
	}
}
