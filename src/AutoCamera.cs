/*
 * Each frame eases the camera toward the target's x and toward a point ZDistance behind it in z,
 * leaving its height unchanged.
 */
using UnityEngine;


public class AutoCamera : MonoBehaviour
{
	public Transform Target;//ターゲットのオブジェクト
	[Range(0.0f, 60.0f)]public float MoveSpeed = 5.0f;//移動速度
	public float ZDistance = 50.0f;//z方向の距離
	/// <summary>
	/// 更新関数
	/// </summary>
	private void Update()
	{
		Vector3 pos = this.transform.position;//カメラの現在位置を一時変数にコピー
		// With smoothDeltaTime 0.02 and MoveSpeed 5 the factor is 0.1, so a tenth of the remaining
		// gap closes per frame.
		pos.x = Mathf.Lerp(this.transform.position.x, Target.position.x, Time.smoothDeltaTime * MoveSpeed);//x方向の現在位置を線形補間
		pos.z = Mathf.Lerp(this.transform.position.z, Target.position.z - ZDistance, Time.smoothDeltaTime * MoveSpeed);//z方向の現在位置を距離を考慮して線形補間
		this.transform.position = pos;//カメラの位置を計算結果で上書き
	}
}
