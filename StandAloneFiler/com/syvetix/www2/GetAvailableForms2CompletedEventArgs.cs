namespace Syvetix.StandAloneFiler.com.syvetix.www2 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetAvailableForms2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal GetAvailableForms2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ServiceFormSpecInfo2[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ServiceFormSpecInfo2[])(this.results[0]));
            }
        }
    }
}
