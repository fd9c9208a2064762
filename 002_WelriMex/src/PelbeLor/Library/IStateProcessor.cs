namespace PelbeLor.Library
{
    /// <summary>
    /// One state of a TStateController: Begin on entering, End on leaving. A processor that is not
    /// interruptable keeps its state until a forced change.
    /// </summary>
    public interface IStateProcessor
    {
        void Begin();
        void Update(float dt);
        void End();
        bool IsInterruptable();
        void Pause(float time);
    }
}
