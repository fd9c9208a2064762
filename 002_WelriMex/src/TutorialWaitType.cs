/// <summary>
/// Events a tutorial step can wait for, numbered 0 to 5.
/// </summary>
public enum TutorialWaitType
{
	kNone,
	kSpin,
	kAttack,
	kSkill,
	kSpinEnable,
	kFirstClick
}
