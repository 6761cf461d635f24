// Runtime stand-in (not the real Boo runtime, which no registry serves): the generator base classes
// that the converted coroutines derive from.
using System.Collections;
using System.Collections.Generic;

namespace Boo.Lang
{
    /// <summary>A sequence whose enumerator is a hand-written state machine.</summary>
    public abstract class GenericGenerator<T> : IEnumerable<T>
    {
        public abstract IEnumerator<T> GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>The state machine: MoveNext switches on _state, which starts at 0; Yield gives a
    /// value and sets the next state; YieldDefault ends in the given state.</summary>
    public abstract class GenericGeneratorEnumerator<T> : IEnumerator<T>
    {
        protected int _state;
        protected T _current;

        public T Current { get { return _current; } }
        object IEnumerator.Current { get { return _current; } }

        public virtual bool MoveNext() { return false; }
        public void Reset() { _state = 0; _current = default(T); }
        public void Dispose() { }

        protected bool Yield(int state, T value)
        {
            _state = state;
            _current = value;
            return true;
        }

        protected bool YieldDefault(int state)
        {
            _state = state;
            _current = default(T);
            return true;
        }
    }
}
