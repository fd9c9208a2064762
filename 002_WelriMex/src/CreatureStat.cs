/// <summary>
/// Plain stat bag. Percent fields are stored as whole percents.
/// </summary>
public class CreatureStat {

	/// <summary>
	/// 레벨
	/// </summary>
	public int level;
	/// <summary>
	/// 생명력
	/// </summary>
	public float life;
	/// <summary>
	/// 방어력
	/// </summary>
	public float def;
	/// <summary>
	/// 공격력
	/// </summary>
	public float atk;
	/// <summary>
	/// 치명타 파워
	/// </summary>
	public float criticalPower;
	/// <summary>
	/// 방어력 파괴
	/// </summary>
	public float defenceBreak;
	/// <summary>
	/// 회피 확률
	/// </summary>
	public float dodge;
	/// <summary>
	/// hp 흡수력
	/// </summary>
	public float hpDrain;

	public int exp;

	public int revive;

	public float cri;

	public float lifeRegen; 	// life regeneration percentage

	public int type;	// attack position type (order is sword, hammer, brow, wand)

	public CreatureStat(){
		level = 0;
		life = 0;
		def = 0;
		atk = 0;
		criticalPower = 0;
		defenceBreak = 0;
		exp = 0;
		revive = 0;
		cri = 0;
		dodge = 0;
		lifeRegen = 0;
		type = 0;
		hpDrain = 0;
	}

	public static CreatureStat operator + (CreatureStat stat1, CreatureStat stat2){
		var newStat = new CreatureStat ();
		// Level, exp, revive and type come from the left operand only, so the order of addition
		// matters for them.
		newStat.level = stat1.level;
		newStat.exp = stat1.exp;
		newStat.revive = stat1.revive;
		newStat.type = stat1.type;
		newStat.life = stat1.life + stat2.life;
		newStat.def = stat1.def + stat2.def;
		newStat.atk = stat1.atk + stat2.atk;
		newStat.criticalPower = stat1.criticalPower + stat2.criticalPower;
		newStat.defenceBreak = stat1.defenceBreak + stat2.defenceBreak;
		// Dodge chances combine as independent misses, e.g. 50 and 50 give 100*(1-0.5*0.5) = 75,
		// not 100.
		newStat.dodge = 100 * (1 - (1 - stat1.dodge * .01f) * (1 - stat2.dodge * .01f));
		newStat.cri = stat1.cri + stat2.cri;
		newStat.lifeRegen = stat1.lifeRegen + stat2.lifeRegen;
		newStat.hpDrain = stat1.hpDrain + stat2.hpDrain;
		return newStat;
	}
}
