// The results of the ProPTO web service's asynchronous calls, for the delegates in ProPTOUtils.cs (the rest
// of that generated proxy). Only GetUpdatedRegKey's result type is known (a key, string); the other
// operations are not in the code, so their results are given as the object the proxy read.
using System;
using System.ComponentModel;

namespace ProPTOUtils.com.syvetix.www
{
  public class GetUpdatedRegKeyCompletedEventArgs : AsyncCompletedEventArgs
  {
    private readonly object[] results;

    internal GetUpdatedRegKeyCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
      : base(exception, cancelled, userState)
    {
      this.results = results;
    }

    public string Result
    {
      get
      {
        RaiseExceptionIfNecessary();
        return (string)results[0];
      }
    }
  }

  public class GetFileCompletedEventArgs : AsyncCompletedEventArgs
  {
    private readonly object[] results;

    internal GetFileCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
      : base(exception, cancelled, userState)
    {
      this.results = results;
    }

    public object Result
    {
      get
      {
        RaiseExceptionIfNecessary();
        return results[0];
      }
    }
  }

  public class GetFileInfosCompletedEventArgs : AsyncCompletedEventArgs
  {
    private readonly object[] results;

    internal GetFileInfosCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
      : base(exception, cancelled, userState)
    {
      this.results = results;
    }

    public object Result
    {
      get
      {
        RaiseExceptionIfNecessary();
        return results[0];
      }
    }
  }

  public class GetWebDirCompletedEventArgs : AsyncCompletedEventArgs
  {
    private readonly object[] results;

    internal GetWebDirCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
      : base(exception, cancelled, userState)
    {
      this.results = results;
    }

    public object Result
    {
      get
      {
        RaiseExceptionIfNecessary();
        return results[0];
      }
    }
  }
}
