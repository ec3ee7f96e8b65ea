using UnityEngine;

/// <summary>
/// 스테이지 입장이나 퇴장시에 사용하는 시작물체들을 표시해준다.
/// </summary>
public class StartingInfoObject : MonoBehaviour
{
	private GameObject	_thisGameObject;
	private Transform	_thisTransform;
	
	/// <summary>
	/// 입장 or 퇴장을 나타낸다.
	/// </summary>
	public int _startOrEnd	= 1;
	/// <summary>
	/// 나갈 방향(입장(왼쪽에서 들어오는지, 오른쪽에서 들어오는지)/퇴장(어느 문으로 나가는지))
	/// 0:Nothing, 1:Left, 2:Right
	/// </summary>
	public int _characterDirectionType	= 1;
	/// <summary>
	/// 스테이지 들어오는 방식(0: 좌우로 쫙, 1: 위에서 떨어지기)
	/// </summary>
	public int _stageMapEntryMotionType	= 0;
	
	public GameObject ThisGameObject
	{
		get { return _thisGameObject; }
	}
	
	public Transform ThisTransform
	{
		get { return _thisTransform; }
	}
	
	/// <summary>
	/// Read-only: these settings come only from the inspector fields.
	/// </summary>
	public int StartOrEnd
	{
		get { return _startOrEnd; }
	}
	
	public int CharacterDirectionType
	{
		get { return _characterDirectionType; }
	}
	
	public int StageMapEntryMotionType
	{
		get { return _stageMapEntryMotionType; }
	}
	
	#region Unity Engine Runtime Methods
	private void Awake ()
	{
		// Cached in Awake; ThisGameObject and ThisTransform return null before it runs.
		_thisGameObject = gameObject;
		_thisTransform	= transform;
	}
	#endregion
}
