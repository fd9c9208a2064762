using WelriMex;
using WelriMex.Logic;
using PelbeLor.Library;

/// <summary>
/// application에서 쓰기 위한 Data
/// </summary>

public struct AutoReviveData
{
    /// <summary>
    /// The rate is the share of health to revive with, as its field name says.
    /// </summary>
    public AutoReviveData(float rate)
    {
        healthPointRate = rate;
    }

    public float healthPointRate;
}
