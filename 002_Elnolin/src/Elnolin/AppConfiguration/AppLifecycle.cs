/*
 * Holds one cancellation source for the app's lifetime, so calling Cancel signals every token read
 * from CancellationToken, since all of them come from that single source.
 */
using System.Threading;

namespace Elnolin.AppConfiguration
{
    public class AppLifecycle:IAppLifecycle
    {
        private CancellationTokenSource _cancellationTokenSource;

        public CancellationToken CancellationToken => _cancellationTokenSource.Token;

        public void Cancel()
        {
            _cancellationTokenSource.Cancel();
        }


        public AppLifecycle()
        {
            _cancellationTokenSource = new CancellationTokenSource();
        }
    }
}
