// Stand-in for the engine's navigation agent. There is no navigation mesh: the agent keeps the
// destination it is given, the scene puts it on an off-mesh link, and CompleteOffMeshLink takes it off.
namespace UnityEngine
{
	public enum NavMeshPathStatus
	{
		PathComplete,
		PathInvalid,
	}

	public struct OffMeshLinkData
	{
		public Vector3 startPos;
		public Vector3 endPos;
	}

	public class NavMeshAgent : Component
	{
		public bool autoTraverseOffMeshLink = true;
		public NavMeshPathStatus pathStatus;
		public Vector3 destination;
		public bool isOnOffMeshLink;
		public OffMeshLinkData currentOffMeshLinkData;

		public void SetDestination(Vector3 target) => destination = target;

		public void CompleteOffMeshLink() => isOnOffMeshLink = false;
	}
}
