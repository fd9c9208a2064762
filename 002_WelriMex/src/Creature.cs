/*
 * Holds one combatant's hit points and stats, applies healing, damage, dodge and defence to them,
 * and raises HPChanged, Died and Revived for listeners. Monster stats are computed from the
 * CreatureInfo at construction. A queue of auto-revive charges is spent front first whenever
 * damage would otherwise kill. The renderer and the per-state processor controller are held here
 * but filled in by the factory. The owning group must be set through SetGroup before Owner is
 * read.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PelbeLor.Library;
using WelriMex.Logic;
using DCClient.Data;

public abstract class Creature : IDisposable, IStatable<CreatureState>
{
	public Action<float> HPChanged;
	public Action Died;
	public Action Revived;

	public UICreatureProperty PropertyUI
	{
		get {return m_propertyUI;}
		set {m_propertyUI = value;}
	}

	public float Hp{
		get{return m_property.hp;}
		// Assigning through this setter also raises HPChanged with the new value, while the
		// methods below write m_property.hp directly and raise the event themselves.
		private set{
			m_property.hp = value;
			if(null != HPChanged)
				HPChanged(value);
		}
	}
	public int Id {
		get{ return m_info.id;	}
	}
	public int Level{
		get{return m_property.stat.level;}
	}
	public float CriticalPower{
		get{return m_property.stat.criticalPower;}
	}
	public float MaxHp{
		get{return m_property.stat.life;}
	}
	public ulong InstanceId {
		get{ return m_info.instanceId; }
	}
	public int Revive {
		get{ return m_property.stat.revive; }
	}

	/// <summary>Life regenerate rate in percent measurement.</summary>
	public float LifeRegen {
		// The stat is stored as a percent and returned as a fraction, so 25 becomes 0.25.
		get{ return m_property.stat.lifeRegen * 0.01f; }
	}
	public float Dodge {
		get{ return m_property.stat.dodge; }
		set{m_property.stat.dodge = value;}
	}

	public float CriticalProb { get { return m_property.stat.cri; } }

	public float HpDrain {
		// Same percent-to-fraction scaling as LifeRegen.
		get{ return m_property.stat.hpDrain * 0.01f; }
	}

	public virtual int Type {
		get{ return m_property.stat.type; }
	}

	public float AttackFactor { get; set; }

	public float DefenseFactor {
		get { return m_property.stat.def; }
		set { m_property.stat.def = value; }
	}

	public Player Owner {
		// Reads through the group, so SetGroup must have run first.
		get { return m_group.Owner; }
	}

	protected readonly CreatureInfo m_info;

	protected CreatureProperty m_property;
	protected UICreatureProperty m_propertyUI;

	public int pos;

	protected bool m_isDied;

	/// <summary>
	/// Auto-revive charges; checkIsDied consumes one from the front of the list on each lethal hit.
	/// </summary>
	private List<AutoReviveData> m_autoReviveDataList;
	public Creature probokeTarget;

	protected CreatureBatchData m_batchData;
	protected CreatureRenderer m_renderer;
	protected TStateController<CreatureState> m_stateController;
	private CreatureGroup m_group;
	protected CharacterSlot m_characterSlot;
	private bool m_isDisposed;

#region method


	protected Creature() {
	}

	public Creature(CreatureRenderer renderer, CreatureInfo info){
		m_info = info;
		// A position of 0 is treated as 1.
		pos = info.pos == 0 ? 1 : info.pos;
		m_autoReviveDataList = new List<AutoReviveData>();
		setCreatureStats(info);
		m_renderer = renderer;
		m_stateController = new TStateController<CreatureState>();
		m_isDisposed = false;

		probokeTarget = null;
		// The in-game UI must already exist, because the character slot is fetched from it here
		// and later used by UpdateRevive.
		m_characterSlot = (TMonoSingleton<UIManager>.Instance.GetUI(UIType.kInGame) as UIInGame).GetCreatureInfoView().GetCharacterSlot ();
	}

	private void setCreatureStats(CreatureInfo info){
		m_property = new CreatureProperty ();
		// Characters and monster cards leave stat unset here, so stat-backed properties such as
		// MaxHp need it assigned elsewhere before they are read.
		if(info.type == CreatureType.kCharacter || info.type == CreatureType.kMonsterCard)
			return;

		m_property.stat = CreatureHelper.CalCulateCreatureStat(info);
		m_property.hp = m_property.stat.life;
	}
	#region dispose
	//스테이지 끝
	public abstract string GetName();
	protected abstract void initializeProperty();
	public abstract void UpdateStat();
	/// <summary>
	/// Runs only once, because later calls return at once on m_isDisposed.
	/// </summary>
	public void Dispose(){
		if(m_isDisposed)
			return;

		m_renderer.Dispose();
		TMonoSingleton<LayerSortingManager>.Instance.Delete(m_renderer.GetRootObject());
		TMonoSingleton<SpriteSortingManager>.Instance.Pop (m_renderer.GetRootObject ());
		m_stateController.Dispose ();

		m_isDisposed = true;
	}
	#endregion
	#region regenerate
	public float HealHp(float heal){
		return Recover(heal);
	}

	public void RefillHp() {
		// Clears the death flag and restores full life, then reports the new HP before the revive.
		m_isDied = false;
		m_property.hp = m_property.stat.life;
		this.SendHPChangedEvent ();
		this.SendRevivedEvent ();
	}

	public float Recover(float addHP){
		float before = m_property.hp;
		// Clamping to 0..life makes the reported amount what was actually gained: at 90 of 100
		// life, healing 30 yields 10.
		m_property.hp = Mathf.Clamp(m_property.hp + addHP, 0, m_property.stat.life);
		float amount = m_property.hp - before;
		if(amount <= 0)
			amount = 0;

		// The heal number is drawn and HPChanged is raised only when HP actually rose.
		if(amount > 0){
			(TMonoSingleton<UIManager>.Instance.GetUI(UIType.kInGame) as UIInGame).DrawDamageText(this.GetRenderer().GetObject(), new Vector2(0f, 0.1f), amount, null, null, UIDamageText.AnimationType.Stretch_Y);
			SendHPChangedEvent();
		}
		return amount;
	}

	public void UpdateRevive(int value){
		m_property.stat.revive += value;
		// Revive is capped at 100 before the slot's revive bar is refreshed.
		if(100 < m_property.stat.revive){
			m_property.stat.revive = 100;
		}

		m_characterSlot.UpdateReviveBar (m_property.stat.revive);
	}
	#endregion

	#region event
	public void SendHPChangedEvent(){
		if(null != HPChanged)
			HPChanged(m_property.hp);
	}
	public void SendDiedEvent(){
		if(null != Died)
			Died();
	}
	public void SendRevivedEvent(){
		if(null != Revived)
			Revived();
	}
	#endregion

	#region damaged method
	public void SetAutoReviveHealthPointPercent(float percent){
		m_autoReviveDataList.Add(new AutoReviveData(percent));
	}

	public void DecreaseHp(float amount, bool dead, bool uiView = true){


		// HPChanged fires with the clamped value before the death check or the floor below.
		m_property.hp = Mathf.Clamp(m_property.hp - amount, 0, m_property.stat.life);
		SendHPChangedEvent();
		// With dead set, HP at or below 0.01 kills only when no auto-revive charge is left;
		// otherwise a charge heals and the creature lives.
		if(dead == true){
			//생명력이 0인 경우
			if(0.01f >= m_property.hp && true == checkIsDied()){
				m_isDied = true;
				m_property.hp = 0;
				SendDiedEvent();
			}
		}
		else{
			//생명력이 0이 될 수 없는 경우(하수인)
			if(0.01f >= m_property.hp){
				// When death is not allowed, HP is floored at 1 and the event is raised again.
				m_property.hp = 1;
				SendHPChangedEvent();
			}
		}

		if (uiView == true) {
			var ui = TMonoSingleton<UIManager>.Instance.GetUI (UIType.kInGame) as UIInGame;
			if (ui != null && amount > 0) {
				// The damage is shown as a negative number.
				ui.DrawDamageText (this.GetRenderer ().GetTransform ().gameObject, Vector2.up * 1.5f, -amount, null, null, UIDamageText.AnimationType.Basic);
			}
		}
	}

	private bool checkIsDied(){
		if(m_autoReviveDataList.Count > 0){
			AutoReviveData data = m_autoReviveDataList[0];
			m_autoReviveDataList.RemoveAt(0);
			// Heals MaxHp times the charge's rate through Recover, which raises its own HPChanged.
			this.Recover(MaxHp * data.healthPointRate);
			return false;
		}
		return true;
	}

	public bool IsDie(){
		return m_isDied;
	}

	/// <summary>
	/// 회피 성공 여부를 판단한다.
	/// </summary>
	/// <returns><c>true</c>true if 성공</returns>
	public bool CheckDodge(){
		// is dodge real chance than randomly genereated value between 1 and 100
		int n = (int)Dodge;
		if (n < 0) {
			n = 0;
		}
		// Unity's integer Range excludes the maximum, so r runs from 1 to 99: a dodge of 30
		// succeeds on 30 of 99 rolls, and 99 or more always succeeds.
		var r = UnityEngine.Random.Range (1, 100);
		if (n >= r) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// 방어력에 따른 데미지 감소 계산
	/// </summary>
	/// <param name="damage">Damage.</param>
	public float DecreaseDefence(float damage){
		//방어력에 따른 damage 계산
		float defence = m_property.stat.def;
		// Log curve: def 100 gives 37*2-74 = 0 percent reduction and def 1000 gives 37 percent,
		// while about 27,000 reaches the 90 percent cap; def 0 gives negative infinity, which
		// clamps to 0.
		float defFactor = 37 * Mathf.Log10(defence) - 74;
		if(defFactor > 90)
			defFactor = 90;
		else if(defFactor < 0)
			defFactor = 0;
		defFactor *= 0.01f;
		// Turns the reduction percent into the share of damage kept, so 37 becomes 0.63.
		defFactor = 1 - defFactor;

		damage *= defFactor;

		// Any hit still deals at least 1.
		if (damage <= 0) {
			damage = 1;
		}

		return damage;
	}

	public bool IsAttackEnable(){
		// Attacking is refused only while the creature is already in the attack state.
		return (CreatureState.kAttack == GetState()) ? false : true;
	}



	#endregion

	#region accessor
	public CreatureRenderer GetRenderer(){
		return m_renderer;
	}

	public TStateController<CreatureState> GetStateController(){
		return m_stateController;
	}

	public CreatureState GetState(){
		return m_stateController.CurrentState;
	}

	public IStateProcessor ChangeState(CreatureState state, bool isForce = false){
		return m_stateController.ChangeState(state, isForce);
	}

	public void SetGroup(CreatureGroup group){
		m_group = group;
	}

	public CreatureType GetCreatureType(){
		return m_info.type;
	}

	public void SetBatch(int batchId, int pos){
		// An unknown batch set id leaves the position unchanged.
		if(!TMonoSingleton<LogicDataManager>.Instance.CreatureBatchSetDataStorage.CreatureBatchSetDataDict.ContainsKey(batchId))
			return;

		CreatureBatchSetData batchSet = TMonoSingleton<LogicDataManager>.Instance.CreatureBatchSetDataStorage.CreatureBatchSetDataDict[batchId];
		m_batchData = batchSet.batch[pos];
		m_renderer.SetPosition(new Vector3(m_batchData.x, m_batchData.y));
		// initPos keeps the placed position as the renderer's home point.
		m_renderer.initPos = new Vector3(m_batchData.x, m_batchData.y);
	}

	public CreatureInfo GetInfo(){
		return m_info;
	}
	#endregion
	#endregion

}
