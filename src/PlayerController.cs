using UnityEngine;

public class PlayerController : MonoBehaviour
{
	private Rigidbody m_rigidbody;

	public float Speed = 1.0f;//移動量
	public float Jump = 10.0f;
	/// <summary>
	/// 起動時に実行される関数
	/// </summary>
	private void Start()
	{
		m_rigidbody = GetComponent<Rigidbody>();
	}
	/// <summary>
	/// 更新関数
	/// </summary>
	private void Update()
	{
		Vector3 pos = this.transform.position;//一時変数
		// Holding space pushes up with an impulse of Jump a second, spread over the frames by
		// deltaTime; releasing it pushes down with twice that.
		float speed = Speed * Time.smoothDeltaTime;//単位あたりの移動量

		// The else-if chain allows one arrow direction per frame, with up taking priority over
		// down, left and right.
		if (Input.GetKey(KeyCode.UpArrow))//↑キー押下時
		{
			pos.z += speed;//zに加算
		}
		else if (Input.GetKey(KeyCode.DownArrow))//↓キー押下時
		{
			pos.z -= speed;//zに減算
		}
		else if (Input.GetKey(KeyCode.LeftArrow))//←キー押下時
		{
			pos.x -= speed;//xに減算
		}
		else if (Input.GetKey(KeyCode.RightArrow))//→キー押下時
		{
			pos.x += speed;//xに加算
		}

		if (Input.GetKey(KeyCode.Space))//スペースキー押下時
		{
			m_rigidbody.AddForce(Vector3.up * Jump * Time.deltaTime, ForceMode.Impulse);//インパルス力を与えて上に向かって移動
		}
		else
		{
			m_rigidbody.AddForce(Vector3.down * Jump * 2.0f * Time.deltaTime, ForceMode.Impulse);//スペースキーを押していなければ下に向かって少し多めの力を与える
		}
		// Writing position directly moves the object regardless of the Rigidbody's velocity.
		this.transform.position = pos;//一時変数の内容で座標を更新
	}
}
