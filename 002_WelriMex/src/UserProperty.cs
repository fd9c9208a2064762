/*
 * Serializable record of one user's account state: identity, level and experience, currencies,
 * energies paired with last-check timestamps, extra slot counts, the ids of the equipped
 * character, spinboard and profile card, and two slot-machine states. It has no behavior; other
 * code reads and writes the public fields directly, as UserSpinboardBag does with spinboard.
 */
using System;
using WelriMex.Logic;
using PelbeLor.Library;
using DCProtobuf;
using DCProtobuf.Serializer;
using UnityEngine;

[Serializable]
public class UserProperty
{
    public UInt64 uid;
    public Int64 staminaLastCheckTimestamp;

    public string name;
    public UInt64 instanceId;
    public int level;
    public int exp;
    public int vip;
    public ulong gameCharacter = 0;
    public ulong spinboard = 0;
    public int monsterCardSlot = 0;
    public int equipmentSlot = 0;
    public int blackmarketAddGold = 0;
    public int blackmarketAddCash = 0;
    public int gold;
    public int cash;
    public int stamina;
    public int friendPoint;
    public int guildPoint;
    public int dayOfWeekEnergy;
    public long dayOfWeekLastCheck;
    public int battleWeekEnergy;
    public long battleWeekLastCheck;
    public int cash_cumulative = 0;
    public bool isNewbie;
    public ulong profileMonsterCardId = 0;

    public int explorationEnergy;

    // 슬롯머신 관련 필드
    public SlotMachineInfo slotMachineInfo;
    public SlotMachineInfo feverSlotMachineInfo;
}
