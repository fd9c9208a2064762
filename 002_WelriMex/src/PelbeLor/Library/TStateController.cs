using System.Collections.Generic;

namespace PelbeLor.Library
{
    /// <summary>
    /// Holds one processor per state. ChangeState ends the current processor and begins the new one;
    /// a current processor that is not interruptable refuses a change that is not forced.
    /// </summary>
    public class TStateController<T>
    {
        private Dictionary<T, IStateProcessor> m_processors = new Dictionary<T, IStateProcessor>();
        private IStateProcessor m_currentProcessor;

        public T CurrentState { get; private set; }

        public void AddState(T state, IStateProcessor processor)
        {
            m_processors[state] = processor;
        }

        /// <summary>
        /// Returns the processor of the new state, or null when the change is refused or the state has none.
        /// </summary>
        public IStateProcessor ChangeState(T state, bool isForce = false)
        {
            if (m_currentProcessor != null && isForce == false && m_currentProcessor.IsInterruptable() == false)
            {
                return null;
            }

            IStateProcessor leaving = m_currentProcessor;
            m_currentProcessor = null;
            if (leaving != null)
            {
                leaving.End();
            }

            IStateProcessor processor;
            m_processors.TryGetValue(state, out processor);
            CurrentState = state;
            m_currentProcessor = processor;
            if (processor != null)
            {
                processor.Begin();
            }
            return processor;
        }

        public void Dispose()
        {
            m_processors.Clear();
            m_currentProcessor = null;
        }
    }
}
