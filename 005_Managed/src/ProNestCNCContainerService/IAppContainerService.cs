namespace Managed.ProNestCNCContainerService {
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ProNestCNCContainerService.IAppContainerService")]
    public interface IAppContainerService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppContainerService/FocusApp", ReplyAction="http://tempuri.org/IAppContainerService/FocusAppResponse")]
        void FocusApp(string unitType, double x, double y, int up, int right, System.Collections.Generic.List<CustomerModule> moduleList, System.Collections.Generic.List<string> plasmaToolTypes, int cutModeSelection);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppContainerService/FocusApp", ReplyAction="http://tempuri.org/IAppContainerService/FocusAppResponse")]
        System.Threading.Tasks.Task FocusAppAsync(string unitType, double x, double y, int up, int right, System.Collections.Generic.List<CustomerModule> moduleList, System.Collections.Generic.List<string> plasmaToolTypes, int cutModeSelection);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppContainerService/IsAlive", ReplyAction="http://tempuri.org/IAppContainerService/IsAliveResponse")]
        bool IsAlive();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppContainerService/IsAlive", ReplyAction="http://tempuri.org/IAppContainerService/IsAliveResponse")]
        System.Threading.Tasks.Task<bool> IsAliveAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppContainerService/LoadCNCPart", ReplyAction="http://tempuri.org/IAppContainerService/LoadCNCPartResponse")]
        void LoadCNCPart(string part);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppContainerService/LoadCNCPart", ReplyAction="http://tempuri.org/IAppContainerService/LoadCNCPartResponse")]
        System.Threading.Tasks.Task LoadCNCPartAsync(string part);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppContainerService/GetNest", ReplyAction="http://tempuri.org/IAppContainerService/GetNestResponse")]
        string GetNest();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppContainerService/GetNest", ReplyAction="http://tempuri.org/IAppContainerService/GetNestResponse")]
        System.Threading.Tasks.Task<string> GetNestAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppContainerService/IsNestComplete", ReplyAction="http://tempuri.org/IAppContainerService/IsNestCompleteResponse")]
        bool IsNestComplete();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppContainerService/IsNestComplete", ReplyAction="http://tempuri.org/IAppContainerService/IsNestCompleteResponse")]
        System.Threading.Tasks.Task<bool> IsNestCompleteAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppContainerService/IsNestSessionCanceled", ReplyAction="http://tempuri.org/IAppContainerService/IsNestSessionCanceledResponse")]
        bool IsNestSessionCanceled();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppContainerService/IsNestSessionCanceled", ReplyAction="http://tempuri.org/IAppContainerService/IsNestSessionCanceledResponse")]
        System.Threading.Tasks.Task<bool> IsNestSessionCanceledAsync();
    }
}
