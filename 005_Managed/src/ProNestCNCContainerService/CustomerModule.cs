namespace Managed.ProNestCNCContainerService {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="CustomerModule")]
    public partial class CustomerModule {
        
        [DataMember]
        public string Name { get; set; }
    }
}
