using System.Collections.Generic;

namespace Nova.DMLayer.Common
{
    /// <summary>
    /// One restriction on a value: once assigned, Test passes only for an equal value; while not
    /// assigned it places no restriction and every value passes.
    /// </summary>
    public class Condition<T>
    {
        private T _value;

        public bool IsAssignment { get; private set; }

        public Condition()
        {
        }

        public Condition(Condition<T> other)
        {
            if (other != null)
            {
                _value = other._value;
                IsAssignment = other.IsAssignment;
            }
        }

        public void Assignment(T value)
        {
            _value = value;
            IsAssignment = true;
        }

        public void Clear()
        {
            _value = default(T);
            IsAssignment = false;
        }

        public bool Test(T other)
        {
            if (!IsAssignment)
            {
                return true;
            }
            return EqualityComparer<T>.Default.Equals(_value, other);
        }
    }
}
