/*
 * Checks account credentials as a diagnostics step. Execute runs TestAccount on the thread pool,
 * which records an Error reply and a message when the radius API returns a negative value or
 * throws. Execute treats an untouched reply as success. CurrentReply and the private message field
 * are the state shared between the two methods.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Norviren.Typhon.PluginHost;
using Norviren.Typhon.NorneDor.Logging;
using Norviren.Typhon.NorneDor.Radius;

namespace Norviren.Typhon.NorneDor
{
    public class DiagnosticsStepAccountTest : IRadiusDiagnosticsStep, IDiagnosticsStep, INotifyPropertyChanged
    {
        private readonly ILogger m_logger;
        private readonly IRadiusApi m_radiusApi;
        private string m_currentMessage;

        public DiagnosticsStepAccountTest(ILogger logger, IRadiusApi radiusApi)
        {
            m_logger = logger;
            m_radiusApi = radiusApi;
        }

        public string StepName { get; set; } = "Account credentials Test";
        public string StepDescription { get; set; } = "Test the username and password by attempting to fetch an article from the service.";
        public string Message { get; set; } = "";

        public DiagnosticsStepReply CurrentReply { get; set; }

        public string Username { get; set; } = "";
        public string Password { get; set; } = "";

        public async Task<DiagnosticsStepReply> Execute()
        {
            await Task.Run(() =>
            {
                // The reply is cleared first because TestAccount only sets it on failure; without
                // the reset, an Error from an earlier run would survive a later successful one.
                CurrentReply = null;
                TestAccount(Username, Password);

                // A null reply here means neither the negative-result branch nor the catch ran,
                // for example when GetRadius returned 0.
                if (CurrentReply == null)
                {
                    m_currentMessage = "Connection test succeeded.";
                    CurrentReply = DiagnosticsStepReply.Ok;
                }

                Message = m_currentMessage;
            });

            return CurrentReply;
        }

        public void Initialize()
        {
        }

        private void TestAccount(string accountUserName, string accountPassword)
        {
            try
            {
                // Any negative result counts as rejected credentials, while zero or a positive
                // value leaves the reply unset.
                if (m_radiusApi.GetRadius(accountUserName, accountPassword) < 0)
                {
                    m_currentMessage = "The username or password was not accepted.";
                    CurrentReply = DiagnosticsStepReply.Error;
                }
            }
            catch (Exception exception)
            {
                // The logger may be null, in which case logging is skipped; the exception text
                // becomes the step's message.
                m_logger?.Error(exception, "Account credentials test failed.");
                m_currentMessage = exception.Message;
                CurrentReply = DiagnosticsStepReply.Error;
            }
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            // Copying to a local guards against the last subscriber detaching between the null
            // check and the call.
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
