/// <summary>
/// Tower kinds: kNormal and kHard are 101 and 102, not contiguous with 0.
/// </summary>
public enum TowerType
{
	kInvalid = 0,
	kNormal = 101,
	kHard = 102
}
