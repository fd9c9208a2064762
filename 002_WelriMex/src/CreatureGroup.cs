/*
 * Keeps an ordered list of creatures for one side and creates them through CreatureFactory. Each
 * creature is placed at a slot of the current batch set, and the whole list can change state, be
 * placed again or be depth-sorted together.
 */
using System.Collections.Generic;
using PelbeLor.Library;
using WelriMex.Logic;

public class CreatureGroup {
	private List<Creature> m_creatures;
	private int m_batchId;

	private readonly Player m_player;

	public CreatureGroup(Player player){
		m_player = player;
		m_creatures = new List<Creature>();
	}

	/// <summary>
	/// Builds a group with no player, so Owner is null.
	/// </summary>
	public CreatureGroup(List<CreatureInfo> creatureInfos){
		m_creatures = new List<Creature>();
		AddCreature(creatureInfos);
	}

	public Player Owner {
		get{ return m_player;}
	}

	public void AddCreature(List<CreatureInfo> creatureInfos){
		foreach(CreatureInfo info in creatureInfos){
			this.AddCreature(info);
		}
	}

	public void AddCreature(CreatureInfo creatureInfo){
		this.AddCreature(CreatureFactory.CreateCreature(creatureInfo));
	}

	public void AddCreature(Creature creature){
		m_creatures.Add(creature);
		// Places the new creature by its one-based list index, using whatever batch set id is
		// current.
		batchCreature(creature, m_creatures.Count);
		creature.SetGroup(this);
	}

	public void SetCreatureBatchs(int batchSetId){
		m_batchId = batchSetId;
		this.BatchCreature ();
	}

	public void BatchCreature(){
		foreach(Creature creature in m_creatures){
			// A boss goes to slot 10 and ends the loop, so creatures after it in the list are not
			// placed again.
			if (creature.GetCreatureType () == CreatureType.kBossMonster) {
				batchCreature(creature, 10);
				break;
			}
			batchCreature(creature, creature.pos);
		}
	}


	private void batchCreature(Creature creature, int pos){
		creature.SetBatch(m_batchId, pos);
	}

	public List<Creature> GetCreatures(){
		return m_creatures;
	}

	/// <summary>
	/// An empty group counts as all dead.
	/// </summary>
	public bool IsAllDead(){
		for(int i=0; i<m_creatures.Count; i++){
			if(false == m_creatures[i].IsDie())
				return false;
		}

		return true;
	}

	public List<IStateProcessor> ChangeState(CreatureState state, bool isForce = false){
		List<IStateProcessor> processors = new List<IStateProcessor>();

		foreach(Creature creature in m_creatures){
			processors.Add(creature.ChangeState(state, isForce));
		}

		return processors;
	}
	
	public void AddLayerSorting()
	{
		if(m_creatures.Count == 0)
			return;


	}

	public void SortOrder(SpriteSortingManager.SortingType sortingType = SpriteSortingManager.SortingType.kZ){
		if(m_creatures.Count == 0)
			return;




		List<Creature> sortedList = new List<Creature>(m_creatures);
		// Higher y comes first, so creatures farther up are pushed to the sorting manager before
		// lower ones.
		sortedList.Sort((x, y)=>{
			return x.GetRenderer().GetPosition().y > y.GetRenderer().GetPosition().y ? -1 : 1;
		});
		

		foreach(Creature creature in sortedList){
			TMonoSingleton<SpriteSortingManager>.Instance.PushEnd (creature.GetRenderer().GetRootObject (), sortingType);
		}
	}

}
