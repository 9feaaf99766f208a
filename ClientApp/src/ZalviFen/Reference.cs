namespace ClientApp.ZalviFen {
    using System;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetTotalSalaryByDepartmentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        public GetTotalSalaryByDepartmentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public double Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((double)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetTotalGainsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        public GetTotalGainsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public double Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((double)(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ZalviFenServicesClient : System.ServiceModel.ClientBase<ZalviFenServices>, ZalviFenServices {
        
        private BeginOperationDelegate onBeginGetTotalSalaryByDepartmentDelegate;

        private EndOperationDelegate onEndGetTotalSalaryByDepartmentDelegate;

        private System.Threading.SendOrPostCallback onGetTotalSalaryByDepartmentCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetTotalGainsDelegate;
        
        private EndOperationDelegate onEndGetTotalGainsDelegate;
        
        private System.Threading.SendOrPostCallback onGetTotalGainsCompletedDelegate;
        
        public event System.EventHandler<GetTotalSalaryByDepartmentCompletedEventArgs> GetTotalSalaryByDepartmentCompleted;
        
        public event System.EventHandler<GetTotalGainsCompletedEventArgs> GetTotalGainsCompleted;
        
        public ZalviFenServicesClient() {
        }
        
        public ZalviFenServicesClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ZalviFenServicesClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ZalviFenServicesClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ZalviFenServicesClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public double GetTotalSalaryByDepartment(string departmentCode) {
            return base.Channel.GetTotalSalaryByDepartment(departmentCode);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetTotalSalaryByDepartment(string departmentCode, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetTotalSalaryByDepartment(departmentCode, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public double EndGetTotalSalaryByDepartment(System.IAsyncResult result) {
            return base.Channel.EndGetTotalSalaryByDepartment(result);
        }
        
        private System.IAsyncResult OnBeginGetTotalSalaryByDepartment(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string departmentCode = ((string)(inValues[0]));
            return this.BeginGetTotalSalaryByDepartment(departmentCode, callback, asyncState);
        }
        
        private object[] OnEndGetTotalSalaryByDepartment(System.IAsyncResult result) {
            double retVal = this.EndGetTotalSalaryByDepartment(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetTotalSalaryByDepartmentCompleted(object state) {
            if ((this.GetTotalSalaryByDepartmentCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetTotalSalaryByDepartmentCompleted(this, new GetTotalSalaryByDepartmentCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetTotalSalaryByDepartmentAsync(string departmentCode) {
            this.GetTotalSalaryByDepartmentAsync(departmentCode, null);
        }
        
        public void GetTotalSalaryByDepartmentAsync(string departmentCode, object userState) {
            if ((this.onBeginGetTotalSalaryByDepartmentDelegate == null)) {
                this.onBeginGetTotalSalaryByDepartmentDelegate = new BeginOperationDelegate(this.OnBeginGetTotalSalaryByDepartment);
            }
            if ((this.onEndGetTotalSalaryByDepartmentDelegate == null)) {
                this.onEndGetTotalSalaryByDepartmentDelegate = new EndOperationDelegate(this.OnEndGetTotalSalaryByDepartment);
            }
            if ((this.onGetTotalSalaryByDepartmentCompletedDelegate == null)) {
                this.onGetTotalSalaryByDepartmentCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTotalSalaryByDepartmentCompleted);
            }
            base.InvokeAsync(this.onBeginGetTotalSalaryByDepartmentDelegate, new object[] {
                        departmentCode}, this.onEndGetTotalSalaryByDepartmentDelegate, this.onGetTotalSalaryByDepartmentCompletedDelegate, userState);
        }
        
        public double GetTotalGains() {
            return base.Channel.GetTotalGains();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetTotalGains(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetTotalGains(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public double EndGetTotalGains(System.IAsyncResult result) {
            return base.Channel.EndGetTotalGains(result);
        }
        
        private System.IAsyncResult OnBeginGetTotalGains(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetTotalGains(callback, asyncState);
        }
        
        private object[] OnEndGetTotalGains(System.IAsyncResult result) {
            double retVal = this.EndGetTotalGains(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetTotalGainsCompleted(object state) {
            if ((this.GetTotalGainsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetTotalGainsCompleted(this, new GetTotalGainsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetTotalGainsAsync() {
            this.GetTotalGainsAsync(null);
        }
        
        public void GetTotalGainsAsync(object userState) {
            if ((this.onBeginGetTotalGainsDelegate == null)) {
                this.onBeginGetTotalGainsDelegate = new BeginOperationDelegate(this.OnBeginGetTotalGains);
            }
            if ((this.onEndGetTotalGainsDelegate == null)) {
                this.onEndGetTotalGainsDelegate = new EndOperationDelegate(this.OnEndGetTotalGains);
            }
            if ((this.onGetTotalGainsCompletedDelegate == null)) {
                this.onGetTotalGainsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTotalGainsCompleted);
            }
            base.InvokeAsync(this.onBeginGetTotalGainsDelegate, null, this.onEndGetTotalGainsDelegate, this.onGetTotalGainsCompletedDelegate, userState);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ElnoZa/Finance/Services", ConfigurationName="ZalviFen.ZalviFenServices", Name="ElnoZa.FinanceServices")]
    public partial interface ZalviFenServices {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ElnoZa/Finance/Services/ElnoZa.FinanceServices/GetTotalSalar" +
            "yByDepartment", ReplyAction="http://ElnoZa/Finance/Services/ElnoZa.FinanceServices/GetTotalSalar" +
            "yByDepartmentResponse")]
        double GetTotalSalaryByDepartment(string departmentCode);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://ElnoZa/Finance/Services/ElnoZa.FinanceServices/GetTotalSalar" +
            "yByDepartment", ReplyAction="http://ElnoZa/Finance/Services/ElnoZa.FinanceServices/GetTotalSalar" +
            "yByDepartmentResponse")]
        System.IAsyncResult BeginGetTotalSalaryByDepartment(string departmentCode, System.AsyncCallback callback, object asyncState);
        
        double EndGetTotalSalaryByDepartment(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ElnoZa/Finance/Services/ElnoZa.FinanceServices/GetTotalGains", ReplyAction="http://ElnoZa/Finance/Services/ElnoZa.FinanceServices/GetTotalGainsR" +
            "esponse")]
        double GetTotalGains();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://ElnoZa/Finance/Services/ElnoZa.FinanceServices/GetTotalGains", ReplyAction="http://ElnoZa/Finance/Services/ElnoZa.FinanceServices/GetTotalGainsR" +
            "esponse")]
        System.IAsyncResult BeginGetTotalGains(System.AsyncCallback callback, object asyncState);
        
        double EndGetTotalGains(System.IAsyncResult result);
    }
}
