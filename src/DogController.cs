/*
 * Sends a NavMeshAgent toward TargetObject each frame and, with automatic link crossing turned
 * off, moves the object over each off-mesh link itself in a sine-shaped jump. The link state in
 * m_offMeshLinkMove is reset by Start, and again once CompleteOffMeshLink hands control back at
 * the link's end.
 */
using UnityEngine;

public class DogController : MonoBehaviour
{
	public GameObject TargetObject;//目標地点
	private NavMeshAgent m_navMeshAgent;//コンポーネントNavMeshAgentの参照格納用
	/// <summary>
	/// Per-link progress; distanceOfOffMeshLinks being 0 marks that the current link has not yet
	/// been measured.
	/// </summary>
	OffMeshLinkMove m_offMeshLinkMove = new OffMeshLinkMove();

	public float Jump = 20.0f;
	/// <summary>
	/// OffMeshLinkMove:OffMeshDataを処理する為だけの構造体
	/// </summary>
	struct OffMeshLinkMove
	{
		public bool isMoveOnTheOffMeshLink;//OffMeshLink上の移動状態判定用
		public float moveTime;//構築するモーション時間用
		public float nowDistance;//現在地
		public float distanceOfOffMeshLinks;//OffMeshLinkの長さ
		public float moveSpeed;//移動スピード
		public Vector3 startPos;//始点リンク座標
		public Vector3 endPos;//終点リンク座標
	};
	/// <summary>
	/// AI開始時に一度だけ実行する更新関数
	/// </summary>
	private void Start()
	{
		m_navMeshAgent = GetComponent<NavMeshAgent>();//NavMeshAgentの参照取得
		m_navMeshAgent.autoTraverseOffMeshLink = false;//OffMeshLinkを自動処理にするかのフラグ。
		InitOffMeshLinkMove();//OffMeshLinkMove初期化
	}
	/// <summary>
	/// 更新関数
	/// </summary>
	private void Update()
	{
		
#region UnityAI
		if (m_navMeshAgent.pathStatus != NavMeshPathStatus.PathInvalid)//AI機能で作成された経路が使えない状態じゃなければ
		{
			m_navMeshAgent.SetDestination(TargetObject.transform.position);//目標地点に向かう

			if (m_navMeshAgent.isOnOffMeshLink)//OffMeshLink上にいるかのフラグ
			{
				OffMeshLinkData offData = m_navMeshAgent.currentOffMeshLinkData;//現在いるOffMeshLinkのデータの構造体
				if (m_offMeshLinkMove.distanceOfOffMeshLinks == 0)
				{
					m_offMeshLinkMove.distanceOfOffMeshLinks = Vector3.Distance(offData.startPos, offData.endPos);//OffMeshLinkの始点から終点までの長さを取得(OffMeshLinkの始点と終点は動かないので毎回計算してもコストが大きくなるだけ)
					this.transform.LookAt(new Vector3(offData.endPos.x, this.transform.position.y, offData.endPos.z));//Agentの回転をOffMeshLinkの方向に合わせる
				}
				// Speed is length divided by moveTime, so a link takes moveTime seconds: a 10-unit
				// link with moveTime 1 gains 0.2 per 0.02 s frame.
				m_offMeshLinkMove.nowDistance += Time.deltaTime * m_offMeshLinkMove.distanceOfOffMeshLinks / m_offMeshLinkMove.moveTime;//OffMeshLink座標の現在の計算距離を求めて、現在地に加算
				Vector3 pos = Vector3.MoveTowards(offData.startPos, offData.endPos, m_offMeshLinkMove.nowDistance);//始点から終点に向かって、現在の計算距離で示す場所にいるステージ座標を求める。 
				// Progress from 0 to 1 maps to 0 to 180 degrees, so the sine peaks at the
				// midpoint: 5 of 10 units gives 90 degrees and y equals the start y plus Jump.
				float nowAngle = (m_offMeshLinkMove.nowDistance / m_offMeshLinkMove.distanceOfOffMeshLinks ) * 180.0f;//サインカーブ計算に使う、現在の角度の求める
				pos.y = offData.startPos.y + (Mathf.Sin(Mathf.Deg2Rad*nowAngle) * Jump);//サインカーブ

				/// <summary>
				///自分の位置と終点の座標位置の差異を無くす為の誤差補正
				/// </summary>
				if (nowAngle > 90)
				{
					if (pos.y < offData.endPos.y)
					{
						pos.y = offData.endPos.y;
					}
				}
				transform.position = pos;//こちのTransform更新

				/// <summary>
				///OffMeshLink終点に着いたら自分とAgent座標を完全に一致させる
				/// </summary>
				if (transform.position.x == offData.endPos.x)
				{
					if (transform.position.z == offData.endPos.z)
					{
						m_navMeshAgent.CompleteOffMeshLink();//Agentの位置を自分の位置と同じにする
						InitOffMeshLinkMove();//OffMeshLinkMove初期化
					}
				}
			}
		}
#endregion
	}

	#region
	void InitOffMeshLinkMove()//OffMeshLinkMove初期化
	{
		m_offMeshLinkMove.isMoveOnTheOffMeshLink = false;
		m_offMeshLinkMove.moveTime = 1.0f;
		m_offMeshLinkMove.nowDistance = 0.0f;
		m_offMeshLinkMove.distanceOfOffMeshLinks = 0;
		m_offMeshLinkMove.moveSpeed = 0;
	}
#endregion
}
