// 替身 (stand-in): 手机的 UI 线程。应用的回调 (WebClient 下载完成等) 都回到这一个线程上执行
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace PhoneHost
{
    public class UIThread : SynchronizationContext
    {
        private readonly BlockingCollection<Action> callbacks = new BlockingCollection<Action>();

        /// <summary>
        /// 未完成的异步操作 (下载) 个数
        /// </summary>
        private int pending;

        public override void Post(SendOrPostCallback d, object state)
        {
            callbacks.Add(() => d(state));
        }

        public override void OperationStarted()
        {
            Interlocked.Increment(ref pending);
        }

        /// <summary>
        /// 操作可能在最后一个回调之后才完成 (如 WebClient 的 async void 下载), 所以也唤醒 Run
        /// </summary>
        public override void OperationCompleted()
        {
            Interlocked.Decrement(ref pending);
            callbacks.Add(() => { });
        }

        /// <summary>
        /// 在调用的线程上执行action, 再执行回调, 直到没有未完成的下载
        /// </summary>
        public void Run(Action action)
        {
            SynchronizationContext previous = Current;
            SetSynchronizationContext(this);
            try
            {
                action();
                while (Volatile.Read(ref pending) > 0 || callbacks.Count > 0)
                {
                    callbacks.Take()();
                }
            }
            finally
            {
                SetSynchronizationContext(previous);
            }
        }
    }
}
