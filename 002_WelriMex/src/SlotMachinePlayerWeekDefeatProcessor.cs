/// <summary>
/// Runs when a week-dungeon run is lost. Begin asks DungeonManager for the week dungeon result with
/// false, and in the callback hides the monster card view and plays the "Camera_ClearStart" event
/// camera with 2f. After a one-second UpdateTimer it resets the bottom menu's fast and auto modes,
/// hides every enemy creature that is still alive, plays the lose sound, and once the ending sprite
/// effect finishes, opens the defeat view with win set to false. The other lifecycle methods are
/// empty, and it always reports itself interruptable.
/// </summary>
public class SlotMachinePlayerWeekDefeatProcessor : PelbeLor.Library.IStateProcessor
{
	private SlotMachinePlayer m_parent;

	private SlotMachinePlayerWeekDefeatProcessor()
	{
	}

	public SlotMachinePlayerWeekDefeatProcessor(SlotMachinePlayer parent)
	{
		m_parent = parent;
	}

	public void Begin()
	{
		PelbeLor.Library.TMonoSingleton<DungeonManager>.Instance.RequestWeekDucgeonResultData(false, delegate
		{
			defeatProcess();
		});
	}

	public void End()
	{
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

	private void defeatProcess()
	{
		UIInGame obj = PelbeLor.Library.TMonoSingleton<UIManager>.Instance.GetUI(UIType.kInGame) as UIInGame;
		((UnityEngine.Component)obj.GetMonsterCardView()).gameObject.SetActive(value: false);
		PelbeLor.Library.TMonoSingleton<RendererManager>.Instance.PlayEventCamera("Camera_ClearStart", 2f);
		new PelbeLor.Library.UpdateTimer().Start(1f, delegate
		{
			obj.GetBottomMenuView().ResetFast();
			obj.GetBottomMenuView().ResetAuto();
			foreach (Creature creature in PelbeLor.Library.TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon().GetEnemy().GetCreatureGroup().GetCreatures())
			{
				if (!creature.IsDie())
				{
					creature.GetRenderer().GetObject().SetActive(value: false);
				}
			}
			PelbeLor.Library.TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(InGameAudioClipType.fx_lose));
			obj.PlayEndingSpriteEffect(delegate
			{
				obj.GetInGameDefeat().Init(win: false);
			});
		});
	}
}
