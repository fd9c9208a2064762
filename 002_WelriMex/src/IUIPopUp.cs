/// <summary>
/// A popup that UIPopupManager stacks: it takes its depth and is offered the back key.
/// </summary>
public interface IUIPopUp
{
    void SetDepth(int depth);
    bool OnBackPressed();
}
