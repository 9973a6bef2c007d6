namespace BrowserApplications.WebHelp.WebHelpControl
{
    #region

    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Threading.Tasks;

    #endregion

    [ServiceContract(ConfigurationName = "WebHelpControl.IBrowserApplication")]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public interface IBrowserApplication
    {
        #region [ Operation contracts ]

        [OperationContract(ReplyAction = "http://tempuri.org/IBrowserApplication/UpdateUrlResponse", Action = "http://tempuri.org/IBrowserApplication/UpdateUrl")]
        string UpdateUrl(string url);

        [OperationContract(ReplyAction = "http://tempuri.org/IBrowserApplication/UpdateUrlResponse", Action = "http://tempuri.org/IBrowserApplication/UpdateUrl")]
        Task<string> UpdateUrlAsync(string url);

        [OperationContract(ReplyAction = "http://tempuri.org/IBrowserApplication/SetFocusResponse", Action = "http://tempuri.org/IBrowserApplication/SetFocus")]
        bool SetFocus();

        [OperationContract(ReplyAction = "http://tempuri.org/IBrowserApplication/SetFocusResponse", Action = "http://tempuri.org/IBrowserApplication/SetFocus")]
        Task<bool> SetFocusAsync();

        #endregion [ Operation contracts ]
    }

    #region [ Client class ]

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough]
    public class BrowserApplicationClient : ClientBase<IBrowserApplication>, IBrowserApplication
    {
        #region [ Constructors ]

        public BrowserApplicationClient()
        {
        }

        public BrowserApplicationClient(string endpointConfigurationName) : base(endpointConfigurationName)
        {
        }

        public BrowserApplicationClient(string endpointConfigurationName, string remoteAddress)
            : base(endpointConfigurationName, remoteAddress)
        {
        }

        public BrowserApplicationClient(string endpointConfigurationName, EndpointAddress remoteAddress)
            : base(endpointConfigurationName, remoteAddress)
        {
        }

        public BrowserApplicationClient(Binding binding, EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        #endregion [ Constructors ]

        #region [ Interface pass-thru methods ]

        public string UpdateUrl(string url)
        {
            return Channel.UpdateUrl(url);
        }

        public Task<string> UpdateUrlAsync(string url)
        {
            return Channel.UpdateUrlAsync(url);
        }

        public bool SetFocus()
        {
            return Channel.SetFocus();
        }

        public Task<bool> SetFocusAsync()
        {
            return Channel.SetFocusAsync();
        }

        #endregion [ Interface pass-thru methods ]
    }

    #endregion [ Client class ]
}
