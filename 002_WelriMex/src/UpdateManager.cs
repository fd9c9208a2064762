using PelbeLor.Library;

/// <summary>
/// Marks the battle's frame updates as running once a dungeon starts; the dungeon drives its own turn loop.
/// </summary>
public class UpdateManager : TMonoSingleton<UpdateManager>
{
    public bool IsRunning { get; private set; }

    public void Start()
    {
        IsRunning = true;
    }
}
