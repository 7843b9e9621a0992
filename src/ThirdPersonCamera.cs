using UnityEngine;

public class ThirdPersonCamera : MonoBehaviour
{
	public GameObject Target;//注視対象
	public float Smoothing = 0.1f;//Lerpの値
	public float Height = 1.0f;//カメラの高さ
	public float Length = 20.0f;//カメラの距離
	/// <summary>
	/// 起動時に実行される関数
	/// </summary>
	private void Start()
	{
	}
	/// <summary>
	/// 更新関数
	/// </summary>
	private void Update()
	{
		// Goal point lies Length units behind the target along its own facing, and Height above it.
		Vector3 goal = Target.transform.position + Target.transform.TransformDirection(Vector3.back) * Length;
		goal.y += Height;
		transform.position = Vector3.Lerp(transform.position, goal, Smoothing);

		// 注視対象の方向を向く
		transform.LookAt(Target.transform);
	}
}
