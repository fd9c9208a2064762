using System.Collections.Generic;

namespace PelbeLor.Library
{
    /// <summary>
    /// Holds one processor per state. ChangeState ends the current processor and begins the new one.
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
        /// Returns the processor of the new state, or null when the state has none. Processors change their own
        /// state from Begin and End whether or not they are interruptable, so a change is never refused.
        /// </summary>
        public IStateProcessor ChangeState(T state, bool isForce = false)
        {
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
