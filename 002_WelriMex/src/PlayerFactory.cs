/*
 * Builds Player objects by type: a static table maps each PlayerType to a private creation method,
 * and each method constructs the concrete player and registers on its state controller the
 * processor object that runs each state it uses. Processors are given the new player as their
 * parent, so they drive that player's own slot machine, creatures and state changes. The
 * slot-machine player gets spin, judge, attack, turn and victory/defeat states for each mode, the
 * dummy player only its turn start and finish, and the boss player none.
 */
using System.Collections.Generic;

using UnityEngine;
using PelbeLor.Library;

public class PlayerFactory
{
	public delegate Player PlayerCreateDelegate(BattlePlayerInfo dInfo);

	/// <summary>
	/// Filled once in the static constructor and only read afterwards.
	/// </summary>
	private static Dictionary<PlayerType, PlayerFactory.PlayerCreateDelegate> m_createFunc;

	public PlayerFactory()
    {
	}

	static PlayerFactory()
	{
		m_createFunc = new Dictionary<PlayerType, PlayerCreateDelegate>();

		m_createFunc[PlayerType.kSlotMachine]       = createSlotMachinePlayer;
		m_createFunc[PlayerType.kDummy]             = createDummyPlayer;
        m_createFunc[PlayerType.kBoss] = createBossPlayer;
    }

	/// <summary>
	/// A PlayerType missing from the table makes the dictionary indexer throw KeyNotFoundException
	/// rather than return null.
	/// </summary>
	public static Player CreatePlayer(PlayerType type, BattlePlayerInfo info)
	{
		Player player = m_createFunc[type](info);

		return player;
	}

	private static SlotMachinePlayer createSlotMachinePlayer(BattlePlayerInfo info)
	{
		SlotMachinePlayer newPlayer = new SlotMachinePlayer(info);


        // States the slot-machine processors switch to must be registered here; for example
        // kBossFirstJudge moves straight to kBossAttack, and kBossAttack ends in kTurnFinish.
        newPlayer.GetStateController().AddState(PlayerState.kSpin, new SlotMachinePlayerSpinProcessor(newPlayer));
        newPlayer.GetStateController().AddState(PlayerState.kEnableSpin, new SlotMachinePlayerEnableSpinProcessor(newPlayer));
        newPlayer.GetStateController().AddState(PlayerState.kEnablePlay, new SlotMachinePlayerEnablePlayProcessor(newPlayer));
        newPlayer.GetStateController().AddState(PlayerState.kDisablePlay, new SlotMachinePlayerDisablePlayProcessor(newPlayer));
        newPlayer.GetStateController().AddState(PlayerState.kFirstJudge, new SlotMachinePlayerFirstJudgeProcessor(newPlayer));
        newPlayer.GetStateController().AddState(PlayerState.kTestJudge, new SlotMachinePlayerTestJudgeProcessor(newPlayer));
        newPlayer.GetStateController().AddState(PlayerState.kFeverJudge, new SlotMachinePlayerFeverJudgeProcessor(newPlayer));
        newPlayer.GetStateController().AddState(PlayerState.kAttack, new SlotMachinePlayerAttackProcessor(newPlayer));

        newPlayer.GetStateController().AddState(PlayerState.kVictory, new SlotMachinePlayerVictoryProcessor(newPlayer));
        newPlayer.GetStateController().AddState(PlayerState.kInfiniteVictory, new SlotMachinePlayerInfiniteVictoryProcessor(newPlayer));

        newPlayer.GetStateController().AddState(PlayerState.kDayVictory, new SlotMachinePlayerDayVictoryProcessor(newPlayer));
        newPlayer.GetStateController().AddState(PlayerState.kRaidVictory, new SlotMachinePlayerRaidVictoryProcessor(newPlayer));
        newPlayer.GetStateController().AddState(PlayerState.kGuildRaidVictory, new SlotMachinePlayerGuildRaidVictoryProcessor(newPlayer));
        newPlayer.GetStateController().AddState(PlayerState.kWeekVictory, new SlotMachinePlayerWeekVitoryProcessor(newPlayer));

        newPlayer.GetStateController().AddState(PlayerState.kDefeat, new SlotMachinePlayerDefeatProcessor(newPlayer));
        newPlayer.GetStateController().AddState(PlayerState.kInfiniteDefeat, new SlotMachinePlayerInfiniteDefeatProcessor(newPlayer));

        newPlayer.GetStateController().AddState(PlayerState.kDayDefeat, new SlotMachinePlayerDayDefeatProcessor(newPlayer));
        newPlayer.GetStateController().AddState(PlayerState.kRaidDefeat, new SlotMachinePlayerRaidDefeatProcessor(newPlayer));
        newPlayer.GetStateController().AddState(PlayerState.kGuildRaidDefeat, new SlotMachinePlayerGuildRaidDefeatProcessor(newPlayer));
        newPlayer.GetStateController().AddState(PlayerState.kWeekDefeat, new SlotMachinePlayerWeekDefeatProcessor(newPlayer));

        // kIdle uses the shared PlayerIdleProcessor rather than a slot-machine-specific one.
        newPlayer.GetStateController().AddState(PlayerState.kIdle, new PlayerIdleProcessor(newPlayer));
        newPlayer.GetStateController().AddState(PlayerState.kTurnOn, new SlotMachinePlayerTurnOnProcessor(newPlayer));
        newPlayer.GetStateController().AddState(PlayerState.kTurnFinish, new SlotMachinePlayerTurnFinishProcessor(newPlayer));

        newPlayer.GetStateController().AddState(PlayerState.kAutoAttack, new SlotMachinePlayerAutoAttackProcessor(newPlayer));


        newPlayer.GetStateController().AddState(PlayerState.kBossSpin, new SlotMachinePlayerBossSpinProcessor(newPlayer));
        newPlayer.GetStateController().AddState(PlayerState.kBossAttack, new SlotMachinePlayerBossAttackProcessor(newPlayer));
        newPlayer.GetStateController().AddState(PlayerState.kBossFirstJudge, new SlotMachinePlayerBossFirstJudgeProcessor(newPlayer));

        return newPlayer;
	}

	private static DummyPlayer createDummyPlayer(BattlePlayerInfo info)
	{
		DummyPlayer newPlayer = new DummyPlayer(info);

        // Just the turn start and finish states are registered for the dummy player.
        newPlayer.GetStateController().AddState(PlayerState.kTurnOn, new DummyPlayerTurnOnProcessor(newPlayer));
        newPlayer.GetStateController().AddState(PlayerState.kTurnFinish, new DummyPlayerTurnFinishProcessor(newPlayer));

        return newPlayer;
	}

    private static BossPlayer createBossPlayer(BattlePlayerInfo info)
    {
        // No state processors are registered for the boss player here.
        BossPlayer newPlayer = new BossPlayer(info);
        
        return newPlayer;
    }
}
