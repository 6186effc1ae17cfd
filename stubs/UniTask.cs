// Stand-in for UniTask (Cysharp.Threading.Tasks), which is not served here: `async UniTask`
// methods and `await UniTask.Delay(ms)`, counted in the player loop's game time. A continuation
// runs inside the frame, on the loop's thread, whatever SynchronizationContext is current.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using UnityEngine;

namespace Cysharp.Threading.Tasks
{
    /// <summary>
    /// Unlike UniTask, the returned task tracks no completion: awaiting it resumes at the player
    /// loop's next pass over delays, not when the method ends.
    /// </summary>
    [AsyncMethodBuilder(typeof(UniTaskMethodBuilder))]
    public readonly struct UniTask
    {
        readonly double due;

        UniTask(double due) => this.due = due;

        public static UniTask Delay(int millisecondsDelay) => new UniTask(PlayerLoop.time + millisecondsDelay / 1000.0);

        public Awaiter GetAwaiter() => new Awaiter(due);

        public readonly struct Awaiter : INotifyCompletion
        {
            readonly double due;

            internal Awaiter(double due) => this.due = due;

            public bool IsCompleted => false;

            public void GetResult()
            {
            }

            public void OnCompleted(Action continuation) => PlayerLoop.delays.Add((due, continuation));
        }
    }

    public struct UniTaskMethodBuilder
    {
        public static UniTaskMethodBuilder Create() => default;

        public UniTask Task => default;

        public void Start<TStateMachine>(ref TStateMachine stateMachine) where TStateMachine : IAsyncStateMachine => stateMachine.MoveNext();

        public void SetStateMachine(IAsyncStateMachine stateMachine)
        {
        }

        public void SetResult()
        {
        }

        /// <summary>
        /// Rethrows to whoever resumed the method, where UniTask stores it in the task.
        /// </summary>
        public void SetException(Exception exception) => ExceptionDispatchInfo.Throw(exception);

        public void AwaitOnCompleted<TAwaiter, TStateMachine>(ref TAwaiter awaiter, ref TStateMachine stateMachine)
            where TAwaiter : INotifyCompletion where TStateMachine : IAsyncStateMachine
        {
            IAsyncStateMachine boxed = stateMachine;
            awaiter.OnCompleted(boxed.MoveNext);
        }

        public void AwaitUnsafeOnCompleted<TAwaiter, TStateMachine>(ref TAwaiter awaiter, ref TStateMachine stateMachine)
            where TAwaiter : ICriticalNotifyCompletion where TStateMachine : IAsyncStateMachine
            => AwaitOnCompleted(ref awaiter, ref stateMachine);
    }
}
