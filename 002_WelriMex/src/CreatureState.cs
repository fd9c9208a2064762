	/// <summary>
	/// States the factory registers processors for on each creature's controller.
	/// </summary>
	public enum CreatureState {
		kAppear,
		kAttack,
		kDamaged,
		kDie,
		kDying,
		kDisappear,
		kIdle,
	//monster
		kTurnCheck,
	//character
		kWin,
		kRun,
		kBattleIdle,
		kDragonAttack,
		kRevive,
	}
