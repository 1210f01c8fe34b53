/*
 * Provides an inclusive integer range with a step as a reusable sequence. Over is the only way to
 * create one, and each enumeration gets a fresh Iterator holding its own position.
 */
using System.Collections;
using System.Collections.Generic;

namespace ZenveTo.Utilities.Core.Data
{
    public class Iterate : IEnumerable<int>
    {
        private class Iterator : IEnumerator<int>
        {
            private readonly int start;
            private readonly int finish;
            private readonly int step;
            private int current;

            public int Current
            {
                get { return current; }
            }

            object IEnumerator.Current
            {
                get { return current; }
            }

            public Iterator(int start, int finish, int step)
            {
                // Storing start minus step lets the first MoveNext land on start itself and lets
                // Reset return to that same pre-first position; for Over(1, 5, 2) the values run
                // 1, 3, 5.
                this.start = start - step;
                this.finish = finish;
                this.step = step;
                current = this.start;
            }

            public void Dispose()
            {
            }

            public bool MoveNext()
            {
                current += step;

                // Finish is included; when start already exceeds finish the first MoveNext fails,
                // giving an empty sequence.
                if (current > finish) return false;

                return true;
            }

            public void Reset()
            {
                current = start;
            }
        }

        readonly int start;
        readonly int finish;
        readonly int step;

        private Iterate(int start, int finish, int step)
        {
            this.start = start;
            this.finish = finish;
            this.step = step;
        }

        public IEnumerator<int> GetEnumerator()
        {
            return new Iterator(start, finish, step);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return new Iterator(start, finish, step);
        }
        public static IEnumerable<int> Over(int start, int finish, int step)
        {
            return new Iterate(start, finish, step);
        }
    }
}
