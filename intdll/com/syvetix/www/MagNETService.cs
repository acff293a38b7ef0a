namespace intdll.com.syvetix.www {

    /// <summary>
    /// The engine's web reference to the MagNET service: the one proxy, with its Url from the engine's settings.
    /// </summary>
    [System.Web.Services.WebServiceBindingAttribute(Name="MagNETServiceSoap", Namespace="http://syvetix/MagNET")]
    public class MagNETService : Syvetix.Forms.com.syvetix.www.MagNETService {

        public MagNETService() {
            this.Url = global::intdll.Properties.Settings.Default.intdll_com_syvetix_www_MagNETService;
        }
    }
}
