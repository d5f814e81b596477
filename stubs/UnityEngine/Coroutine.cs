// Stand-in for the engine's coroutines and the things they yield: null (next frame), WaitForSeconds,
// WaitForEndOfFrame, AsyncOperation, WWW, another Coroutine or IEnumerator (waits for it to end).
using System;
using System.Collections;

namespace UnityEngine
{
    public partial class YieldInstruction
    {
    }

    public sealed partial class WaitForSeconds : YieldInstruction
    {
        public WaitForSeconds(float seconds)
        {
            Seconds = seconds;
        }

        internal float Seconds { get; }
    }

    public sealed partial class WaitForEndOfFrame : YieldInstruction
    {
    }

    public sealed partial class WaitForFixedUpdate : YieldInstruction
    {
    }

    public partial class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; private set; }

        internal void Complete()
        {
            isDone = true;
        }
    }

    public sealed partial class Coroutine : YieldInstruction
    {
        private readonly IEnumerator routine;
        private object waitingFor;
        private float waitUntil;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Owner = owner;
            this.routine = routine;
        }

        internal MonoBehaviour Owner { get; }

        internal bool Done { get; private set; }

        internal bool WaitsForEndOfFrame
        {
            get { return waitingFor is WaitForEndOfFrame; }
        }

        internal bool Ready()
        {
            switch (waitingFor)
            {
                case WaitForSeconds _:
                    return Time.time >= waitUntil;
                case AsyncOperation operation:
                    return operation.isDone;
                case WWW www:
                    return www.isDone;
                case Coroutine inner:
                    return inner.Done;
                // A yielded WaitForFixedUpdate falls to this default, so it resumes in the frame's
                // next coroutine pass just as null does, whereas Unity resumes it after
                // FixedUpdate.
                default:
                    return true;
            }
        }

        /// <summary>Runs the routine to its next yield; false once it has ended.</summary>
        internal bool Step()
        {
            if (Done || routine == null)
            {
                Done = true;
                return false;
            }

            bool more;
            try
            {
                more = routine.MoveNext();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                more = false;
            }

            if (!more)
            {
                Done = true;
                return false;
            }

            waitingFor = routine.Current;
            if (waitingFor is WaitForSeconds wait)
            {
                waitUntil = Time.time + wait.Seconds;
            }
            else if (waitingFor is IEnumerator nested)
            {
                waitingFor = Owner.StartCoroutine(nested);
            }

            return true;
        }
    }
}
