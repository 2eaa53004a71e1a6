using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Elnolin.Collections
{
    public class DefaultDispatcher : IDispatcher
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BeginInvoke(Action callback)
        {
            Task.Run(callback).ContinueWith(OnBeginInvokeCompleted);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CheckAccess()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Invoke(Action callback)
        {
            callback.Invoke();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TResult Invoke<TResult>(Func<TResult> callback)
        {
            return callback.Invoke();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void OnBeginInvokeCompleted(IAsyncResult ar)
        {
        }
    }
}
