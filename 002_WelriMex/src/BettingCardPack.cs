using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Holds a set of betting cards built from a list of values.
/// </summary>
public class BettingCardPack
{
	#region Property

    /// <summary>
    /// Gets the betting cards.
    /// </summary>
    /// <value>The betting cards.</value>
    public List<BettingCard> BettingCards
    {
        get { return m_bettingCards; }
    }

	#endregion

	#region Ivar

	List<BettingCard> m_bettingCards;

	#endregion

	#region Method

    /// <summary>
    /// Generates the betting cards.
    /// </summary>
    /// <param name="resultValueArray">Result value array.</param>
    public void GenerateBettingCards(float[] resultValueArray)
    {
        // Replaces any earlier set of cards and marks every card as unused.
        m_bettingCards = new List<BettingCard>();
        for (int i = 0; i < resultValueArray.Length; i++)
        {
            var resultValue = resultValueArray[i];
            var bettingCard = new BettingCard(resultValue);
            m_bettingCards.Add(bettingCard);
        }

        InitializeCurrentCards();
    }

    /// <summary>
    /// Initializes the current betting cards.
    /// </summary>
    public void InitializeCurrentCards()
    {
        for (int i = 0; i < m_bettingCards.Count; i++)
        {
            m_bettingCards[i].Initialize();
        }
    }

    /// <summary>
    /// Gets the remaining betting values.
    /// </summary>
    /// <returns>The remaining betting values.</returns>
    public Dictionary<float, int> GetRemainingBettingValues()
    {
        // Counts unused cards by value. For example, unused values {2, 2, 0.5} give {2: 2, 0.5:
        // 1}. Keys are exact float values.
        var remainingBettingValues = new Dictionary<float, int>();
        for (int i = 0; i < m_bettingCards.Count; i++)
        {
            if (m_bettingCards[i].IsUsed)
            {
                continue;
            }

			if (!remainingBettingValues.ContainsKey(m_bettingCards[i].GetResultValue()))
            {
				remainingBettingValues.Add(m_bettingCards[i].GetResultValue(), 0);
            }

			remainingBettingValues[m_bettingCards[i].GetResultValue()]++;
        }

        return remainingBettingValues;
    }

    /// <summary>
    /// Uses the card at the index.
    /// </summary>
    /// <returns>The card at index.</returns>
    /// <param name="index">Index.</param>
    public BettingCard UseCardAt(int index)
    {
        // An index out of range throws an exception. Using a card that is already used has no
        // further effect.
        var usedCard = m_bettingCards[index];
        m_bettingCards[index].Use();

        return usedCard;
    }

    /// <summary>
    /// Gets the remaining cards.
    /// </summary>
    /// <returns>The remaining cards.</returns>
    public int GetRemainingCards()
    {
        return m_bettingCards.FindAll(bettingCard => bettingCard.IsUsed == false).Count;
    }

    /// <summary>
    /// Gets the total card count.
    /// </summary>
    /// <returns>The total card count.</returns>
    public int GetTotalCardCount()
    {
        return m_bettingCards.Count;
    }

    /// <summary>
    /// Shuffle the cards
    /// </summary>
    public void Shuffle()
    {
        // Fisher–Yates shuffle: each slot swaps with a random slot at or after it, since the upper
        // bound of the int Random.Range is exclusive.
        for (int i = 0; i < m_bettingCards.Count; i++)
        {
            var temp = m_bettingCards[i];
            int randomIndex = UnityEngine.Random.Range(i, m_bettingCards.Count);
            m_bettingCards[i] = m_bettingCards[randomIndex];
            m_bettingCards[randomIndex] = temp;
        }
    }

	#endregion
}
