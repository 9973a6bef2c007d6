namespace Managed.ProNestCNCContainerService {
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Threading.Tasks;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class AppContainerServiceClient : ClientBase<IAppContainerService>, IAppContainerService {
        
        public AppContainerServiceClient(Binding binding, EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public void FocusApp(string unitType, double x, double y, int up, int right, List<CustomerModule> moduleList, List<string> plasmaToolTypes, int cutModeSelection) {
            Channel.FocusApp(unitType, x, y, up, right, moduleList, plasmaToolTypes, cutModeSelection);
        }
        
        public Task FocusAppAsync(string unitType, double x, double y, int up, int right, List<CustomerModule> moduleList, List<string> plasmaToolTypes, int cutModeSelection) {
            return Channel.FocusAppAsync(unitType, x, y, up, right, moduleList, plasmaToolTypes, cutModeSelection);
        }
        
        public bool IsAlive() {
            return Channel.IsAlive();
        }
        
        public Task<bool> IsAliveAsync() {
            return Channel.IsAliveAsync();
        }
        
        public void LoadCNCPart(string part) {
            Channel.LoadCNCPart(part);
        }
        
        public Task LoadCNCPartAsync(string part) {
            return Channel.LoadCNCPartAsync(part);
        }
        
        public string GetNest() {
            return Channel.GetNest();
        }
        
        public Task<string> GetNestAsync() {
            return Channel.GetNestAsync();
        }
        
        public bool IsNestComplete() {
            return Channel.IsNestComplete();
        }
        
        public Task<bool> IsNestCompleteAsync() {
            return Channel.IsNestCompleteAsync();
        }
        
        public bool IsNestSessionCanceled() {
            return Channel.IsNestSessionCanceled();
        }
        
        public Task<bool> IsNestSessionCanceledAsync() {
            return Channel.IsNestSessionCanceledAsync();
        }
    }
}
