/*
 * Holds the user's buffs in a list created empty at construction; buffs are appended one at a time
 * or as a range, duplicates included, and Clear empties the list.
 */
using System.Collections.Generic;
using DCClient.Data;
using WelriMex.Logic;

public class UserBuffBag
{
    public List<BuffInfo> BuffList { get; private set; }

    public UserBuffBag()
    {
        this.BuffList = new List<BuffInfo>();
    }

    /// <summary>
    /// Adds the buff.
    /// </summary>
    /// <param name="buff">Buff.</param>
    public void AddBuff(BuffInfo buff)
    {
		this.BuffList.Add(buff);
    }

    public void AddBuffList(List<BuffInfo> buffList)
    {
        this.BuffList.AddRange(buffList);
    }

    public void RemoveBuff(BuffInfo buff)
    {
    }

    public void Clear()
    {
        this.BuffList.Clear();
    }
}
