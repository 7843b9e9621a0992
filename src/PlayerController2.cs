/*
 * Moves the object like a vehicle: the up arrow builds a per-frame forward step, left and right
 * turn it about the y axis, and the step is applied along its current facing.
 */
using UnityEngine;

public class PlayerController2 : MonoBehaviour
{
	private Rigidbody m_rigidBody;
	public float MaxSpeed = 1.0f;//最高速度
	public float Accell = 0.1f;//加速度
	public float Handle = 3.0f;//ステアリング値
	private float m_accell = 0;//加速度
	/// <summary>
	/// 起動時に実行される関数
	/// </summary>
	private void Start()
	{
		m_rigidBody = transform.gameObject.GetComponent<Rigidbody>();
	}
	/// <summary>
	/// 更新関数
	/// </summary>
	private void Update()
	{
		if(Input.GetKey(KeyCode.UpArrow))//↑キーを押したら
		{
			// The step is per frame and kept between 0 and MaxSpeed; with Accell 0.1 and MaxSpeed
			// 1 it takes ten held frames to reach full speed.
			m_accell += Accell;//加速度に加速度を加算
			if(m_accell > MaxSpeed)//加速度が最高速度を超えたら
			{
				m_accell = MaxSpeed;//加速度に最高速度を代入
			}
		}
		else
		{
			m_accell -= Accell;//加速度計を0に近づける
			if( m_accell < 0)//0を下回ったら
			{
				m_accell = 0;//加速度に0を代入
			}
		}
		Vector3 angle = transform.rotation.eulerAngles;//transform.rotationをEuler角で返す
		if (Input.GetKey(KeyCode.RightArrow))
		{
			angle.y += Handle;//Y軸をHandle分+回転する
		}
		if (Input.GetKey(KeyCode.LeftArrow))
		{
			angle.y -= Handle;//Y軸をHandle分-回転する
		}
		this.transform.rotation = Quaternion.Euler(angle);
		this.transform.position += this.transform.TransformDirection(Vector3.forward) * m_accell;//自分の正面方向に高速度を足す
	}
}
