/// <summary>
/// A screen that UIManager opens, hides, closes and keeps in its history.
/// </summary>
public interface IUI
{
    void Initialize();
    void Dispose();
    void Open();
    void Close();
    void Display(int type = 0);
    void Hide();
    bool IsActive();
    bool OnBackPressed();
    UIType GetUIType();

    /// <summary>
    /// The screen as its concrete class, or null when it is another class.
    /// </summary>
    T To<T>() where T : class
    {
        return this as T;
    }
}
