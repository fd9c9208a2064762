/// <summary>
/// Runs when a week-dungeon run is won. Begin plays the win animation on every creature in the
/// parent's group, then asks DungeonManager for the week dungeon result with true. When that
/// callback fires, it resets the bottom menu's fast mode, plays the "Camera_ClearStart" event
/// camera and opens the result UI. The other lifecycle methods are empty, and it always reports
/// itself interruptable.
/// </summary>
public class SlotMachinePlayerWeekVitoryProcessor : PelbeLor.Library.IStateProcessor
{
	private SlotMachinePlayer m_parent;

	private SlotMachinePlayerWeekVitoryProcessor()
	{
	}

	public SlotMachinePlayerWeekVitoryProcessor(SlotMachinePlayer parent)
	{
		m_parent = parent;
	}

	public void Begin()
	{
		foreach (Creature item in m_parent.GetCreatureGroup().GetCreatures())
		{
			item.GetRenderer().Play(CreatureAnimationType.kWin, is_set_first_frame: true);
		}
		PelbeLor.Library.TMonoSingleton<DungeonManager>.Instance.RequestWeekDucgeonResultData(true, delegate
		{
			resultUIOpen();
		});
	}

	private void resultUIOpen()
	{
		(PelbeLor.Library.TMonoSingleton<UIManager>.Instance.GetUI(UIType.kInGame) as UIInGame).GetBottomMenuView().ResetFast();
		PelbeLor.Library.TMonoSingleton<RendererManager>.Instance.PlayEventCamera("Camera_ClearStart", 2f);
		PelbeLor.Library.TMonoSingleton<UIManager>.Instance.Open(UIType.kResult);
	}

	public bool IsInterruptable()
	{
		return true;
	}

	public void Pause(float time)
	{
	}

	public void Update(float dt)
	{
	}

	public void End()
	{
	}
}
