using UnityEngine;

/// <summary>
/// 몬스터의 메인 스킬입니다. 
/// 몬스터의 스킬을 작성하려면 이 클래스를 상속받으세요.
/// 다만 부가적인 스킬 조정은 몬스터 턴 시작 시점에서 처리하고, 
/// 몬스터 데이터의 다른 스킬 타입으로 넘어가는 것은 지양하는 쪽으로 해보겠습니다.
/// </summary>
public class MonsterSkill : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
