// The ProPTO web service's client proxy: the registration (licence) server that hands out a newer
// registration key. Utils names it com.syvetix.www.WebServices from namespace Syvetix.ProPTO, so it lives
// in Syvetix.ProPTO.com.syvetix.www; its delegates and results are in ProPTOUtils.com.syvetix.www.
// Its address is the "ProPTOWebServices" setting (appSettings).
using System;
using System.ComponentModel;
using System.Configuration;
using System.Threading;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using ProPTOUtils.com.syvetix.www;

namespace Syvetix.ProPTO.com.syvetix.www
{
  [WebServiceBinding(Name = "WebServicesSoap", Namespace = WebServices.ServiceNamespace)]
  [DesignerCategory("code")]
  public class WebServices : SoapHttpClientProtocol
  {
    public const string ServiceNamespace = "http://www.syvetix.com/webservices/ProPTO/";

    /// <summary>
    /// Where the service is when the setting is missing.
    /// </summary>
    public const string DefaultUrl = "http://www.syvetix.example/webservices/propto/webservices.asmx";

    private SendOrPostCallback getUpdatedRegKeyOperationCompleted;

    public WebServices()
    {
      string url = ConfigurationManager.AppSettings["ProPTOWebServices"];
      Url = string.IsNullOrEmpty(url) ? DefaultUrl : url;
    }

    public event GetUpdatedRegKeyCompletedEventHandler GetUpdatedRegKeyCompleted;

    /// <summary>
    /// The newest registration key of the product key named keyname for the company compid.
    /// </summary>
    [SoapDocumentMethod(ServiceNamespace + "GetUpdatedRegKey", RequestNamespace = ServiceNamespace,
      ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
    public string GetUpdatedRegKey(string keyname, int compid)
    {
      object[] results = Invoke("GetUpdatedRegKey", new object[] { keyname, compid });
      return (string)results[0];
    }

    public void GetUpdatedRegKeyAsync(string keyname, int compid)
    {
      GetUpdatedRegKeyAsync(keyname, compid, null);
    }

    public void GetUpdatedRegKeyAsync(string keyname, int compid, object userState)
    {
      if (getUpdatedRegKeyOperationCompleted == null) {
        getUpdatedRegKeyOperationCompleted = OnGetUpdatedRegKeyOperationCompleted;
      }
      InvokeAsync("GetUpdatedRegKey", new object[] { keyname, compid }, getUpdatedRegKeyOperationCompleted, userState);
    }

    private void OnGetUpdatedRegKeyOperationCompleted(object arg)
    {
      GetUpdatedRegKeyCompletedEventHandler handler = GetUpdatedRegKeyCompleted;
      if (handler != null) {
        InvokeCompletedEventArgs e = (InvokeCompletedEventArgs)arg;
        handler(this, new GetUpdatedRegKeyCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
      }
    }
  }
}
