namespace PelbeLor.Library
{
    /// <summary>
    /// An object a pool may hand out again once it is reusable.
    /// </summary>
    public interface IObjectPool
    {
        bool isReusable();
    }
}
