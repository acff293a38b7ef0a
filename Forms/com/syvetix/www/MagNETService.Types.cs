// The generated parts of the MagNET proxy that the five slices lack: the backing delegates of their
// events, the delegate and event-argument types, the data types its methods name, and the generated tail.
namespace Syvetix.Forms.com.syvetix.www {
    using System;
    using System.ComponentModel;

    public partial class MagNETService {
        /// <summary>
        /// b through v are read-only properties, and each returns the delegate now attached to the
        /// event of the same name, or null while no handler is attached. Reading an event inside
        /// its own class gives that delegate, which is how these properties reach it.
        /// </summary>
        private GetEmptyEFileTypeCompletedEventHandler b { get { return this.GetEmptyEFileTypeCompleted; } }
        private GetEmptyNeedCompletedEventHandler c { get { return this.GetEmptyNeedCompleted; } }
        private TestMailCompletedEventHandler d { get { return this.TestMailCompleted; } }
        private ReturnIDIfAutoMailAuthorizedCompletedEventHandler f { get { return this.ReturnIDIfAutoMailAuthorizedCompleted; } }
        private NumAuthForAutoMailCompletedEventHandler g { get { return this.NumAuthForAutoMailCompleted; } }
        private SubmitFormsLiteActionFileCompletedEventHandler h { get { return this.SubmitFormsLiteActionFileCompleted; } }
        private AuthForAutoMailCompletedEventHandler j { get { return this.AuthForAutoMailCompleted; } }
        /// <summary>
        /// k, m, o and p hand their handlers the base AsyncCompletedEventArgs, as their delegate
        /// types below show, so those handlers get only Error, Cancelled and UserState.
        /// </summary>
        private AddEFileIDCompletedEventHandler k { get { return this.AddEFileIDCompleted; } }
        private GetEfileProcessedDateCompletedEventHandler l { get { return this.GetEfileProcessedDateCompleted; } }
        private SendEFileDataCompletedEventHandler m { get { return this.SendEFileDataCompleted; } }
        /// <summary>
        /// n's handler type takes ReportErrorCompletedEventArgs, a subclass declared below, rather
        /// than the base args.
        /// </summary>
        private ReportErrorCompletedEventHandler n { get { return this.ReportErrorCompleted; } }
        private WageFilerConfigCompletedEventHandler o { get { return this.WageFilerConfigCompleted; } }
        private SpecialConflictCompletedEventHandler p { get { return this.SpecialConflictCompleted; } }
        /// <summary>
        /// q, r and s each read a separate event, so a handler attached to
        /// FederalConfigurationCompleted is not called for the 2 or 3 variants.
        /// </summary>
        private FederalConfigurationCompletedEventHandler q { get { return this.FederalConfigurationCompleted; } }
        private FederalConfiguration2CompletedEventHandler r { get { return this.FederalConfiguration2Completed; } }
        private FederalConfiguration3CompletedEventHandler s { get { return this.FederalConfiguration3Completed; } }
        /// <summary>
        /// t and u return the handlers of GetMultiDiskFileNameCompleted and GetLineLengthCompleted;
        /// each stays null until a handler is attached.
        /// </summary>
        private GetMultiDiskFileNameCompletedEventHandler t { get { return this.GetMultiDiskFileNameCompleted; } }
        private GetLineLengthCompletedEventHandler u { get { return this.GetLineLengthCompleted; } }
        /// <summary>
        /// v is the last of the read-through properties; from w on, the members are plain fields
        /// whose values stay null until something assigns them.
        /// </summary>
        private RefreshCompFormInfoCompletedEventHandler v { get { return this.RefreshCompFormInfoCompleted; } }
        /// <summary>
        /// w through bo are delegate fields, one for each completion-handler type declared below; a
        /// null field means no handler.
        /// </summary>
        private GetCompFormInfoCompletedEventHandler w;
        private GetAvailableFormSpecsCompletedEventHandler y;
        private GetFormSpecTypeCompletedEventHandler z;
        private GetTransFormsCompletedEventHandler aa;
        private GetSpecialSpecCompletedEventHandler ab;
        private GetAllAuthFormSpecsForSpecIdCompletedEventHandler ac;
        private GetAvailableFormSpecs2CompletedEventHandler ad;
        private GetEmptySpecFieldCompletedEventHandler ae;
        private GetSpecialInfoInsecureCompletedEventHandler af;
        private GetSpecialInfoCompletedEventHandler ag;
        private GetAvailableSpecsCompletedEventHandler ah;
        private WebStubCompletedEventHandler ai;
        private GetSecureSpecCompletedEventHandler aj;
        private GetSecureWageFilerSpecCompletedEventHandler ak;
        /// <summary>
        /// al is the handler that OnGetSecureFormSpecOperationCompleted calls when a
        /// GetSecureFormSpecAsync call finishes; while al is null, that completion reaches no
        /// handler.
        /// </summary>
        private GetSecureFormSpecCompletedEventHandler al;
        private GetSpecCompletedEventHandler am;
        private GetFormMetaFileCompletedEventHandler an;
        private GetSpecNameCompletedEventHandler ao;
        private GetSchemaCompletedEventHandler ap;
        private GetTransmitterInfoCompletedEventHandler aq;
        private GetEachRegCompletedEventHandler ar;
        private GetRegInfoCompletedEventHandler at;
        private PackToNameCompletedEventHandler au;
        private GetEmptyWageFilerErrorTypeCompletedEventHandler av;
        private GetEmptyWageFilerErrorCompletedEventHandler aw;
        private GetEmptyWageFilerStatusCompletedEventHandler ax;
        private GetWageFilerErrorTypesCompletedEventHandler ay;
        private GetWageFilerErrorsCompletedEventHandler az;
        private GetWageFilerStatusCompletedEventHandler ba;
        private WageFilerAvailableCompletedEventHandler bb;
        private GetUpdatedFileCompletedEventHandler bc;
        private GetFileInfosCompletedEventHandler bd;
        private GetManagerFileInfoCompletedEventHandler be;
        private GetManagerFileCountCompletedEventHandler bf;
        private GetManagerFileCompletedEventHandler bg;
        private GetCompanyIDCompletedEventHandler bh;
        private GetDllVersionCompletedEventHandler bj;
        private GetDllCompletedEventHandler bk;
        private GetLocalRollCompletedEventHandler bl;
        private GetSyvetixAddressCompletedEventHandler bm;
        private PostIntDllCompletedEventHandler bn;
        /// <summary>
        /// bo's type keeps the lower-case getAccountingPackages name, and any code naming it must
        /// match that case.
        /// </summary>
        private getAccountingPackagesCompletedEventHandler bo;

        /// <summary>
        /// Starts the GetSecureFormSpec web method without waiting for the reply. userState comes
        /// back unchanged in the completion args, so a caller can tell overlapping calls apart.
        /// </summary>
        public void GetSecureFormSpecAsync(int formspecid, string password, object userState) {
            // The callback is built once and kept in GetSecureFormSpecOperationCompleted, so later
            // calls reuse the same delegate instead of creating a new one.
            if ((this.GetSecureFormSpecOperationCompleted == null)) {
                this.GetSecureFormSpecOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSecureFormSpecOperationCompleted);
            }
            // The string names the web method, and the array's values go as its parameters in this
            // order: formspecid, then password. When the call ends, the protocol posts the
            // callback with an InvokeCompletedEventArgs.
            this.InvokeAsync("GetSecureFormSpec", new object[] {
                        formspecid,
                        password}, this.GetSecureFormSpecOperationCompleted, userState);
        }

        /// <summary>
        /// Runs as the callback. arg is the InvokeCompletedEventArgs from the protocol and carries
        /// the result array, any exception, the cancel flag and the caller's userState; these four
        /// are passed on to al inside a GetSecureFormSpecCompletedEventArgs.
        /// </summary>
        private void OnGetSecureFormSpecOperationCompleted(object arg) {
            // Checking al first means that when nothing is listening, no cast is made and no args
            // object is built.
            if ((this.al != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The proxy itself is passed as sender, so a handler shared by several proxies can
                // tell which one finished.
                this.al(this, new GetSecureFormSpecCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        private bool IsLocalFileSystemWebService(string url) {
            // Null or empty returns false before any Uri is built. Any other string that isn't an
            // absolute URI makes new Uri throw UriFormatException.
            if (((url == null) || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            // Both conditions must hold. The host match ignores case, so 'LocalHost' and
            // 'localhost' both pass.
            if (((wsUri.Port >= 1024) && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Each delegate below sets the handler signature for one completion: a sender plus an args
    /// object, which is either the base AsyncCompletedEventArgs or a subclass declared later in
    /// this file.
    /// </summary>
    public delegate void GetCompFormInfoCompletedEventHandler(object sender, GetCompFormInfoCompletedEventArgs e);
    public delegate void GetAvailableFormSpecsCompletedEventHandler(object sender, GetAvailableFormSpecsCompletedEventArgs e);
    public delegate void GetFormSpecTypeCompletedEventHandler(object sender, GetFormSpecTypeCompletedEventArgs e);
    public delegate void GetTransFormsCompletedEventHandler(object sender, GetTransFormsCompletedEventArgs e);
    public delegate void GetSpecialSpecCompletedEventHandler(object sender, GetSpecialSpecCompletedEventArgs e);
    public delegate void GetAllAuthFormSpecsForSpecIdCompletedEventHandler(object sender, GetAllAuthFormSpecsForSpecIdCompletedEventArgs e);
    public delegate void GetAvailableFormSpecs2CompletedEventHandler(object sender, GetAvailableFormSpecs2CompletedEventArgs e);
    public delegate void GetEmptySpecFieldCompletedEventHandler(object sender, GetEmptySpecFieldCompletedEventArgs e);
    public delegate void GetSpecialInfoInsecureCompletedEventHandler(object sender, GetSpecialInfoInsecureCompletedEventArgs e);
    public delegate void GetSpecialInfoCompletedEventHandler(object sender, GetSpecialInfoCompletedEventArgs e);
    public delegate void GetAvailableSpecsCompletedEventHandler(object sender, GetAvailableSpecsCompletedEventArgs e);
    /// <summary>
    /// WebStub's handlers get only the base AsyncCompletedEventArgs, with no per-call args type.
    /// </summary>
    public delegate void WebStubCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void GetSecureSpecCompletedEventHandler(object sender, GetSecureSpecCompletedEventArgs e);
    public delegate void GetSecureWageFilerSpecCompletedEventHandler(object sender, GetSecureWageFilerSpecCompletedEventArgs e);
    /// <summary>
    /// This is the type of al, and its args class is the one OnGetSecureFormSpecOperationCompleted
    /// builds.
    /// </summary>
    public delegate void GetSecureFormSpecCompletedEventHandler(object sender, GetSecureFormSpecCompletedEventArgs e);
    /// <summary>
    /// From GetSpec through getAccountingPackages, every delegate takes plain
    /// AsyncCompletedEventArgs, so those handlers can read only Error, Cancelled and UserState.
    /// </summary>
    public delegate void GetSpecCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void GetFormMetaFileCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void GetSpecNameCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void GetSchemaCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void GetTransmitterInfoCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void GetEachRegCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void GetRegInfoCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void PackToNameCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void GetEmptyWageFilerErrorTypeCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void GetEmptyWageFilerErrorCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void GetEmptyWageFilerStatusCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void GetWageFilerErrorTypesCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void GetWageFilerErrorsCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void GetWageFilerStatusCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void WageFilerAvailableCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void GetUpdatedFileCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void GetFileInfosCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void GetManagerFileInfoCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void GetManagerFileCountCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void GetManagerFileCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void GetCompanyIDCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void GetDllVersionCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void GetDllCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void GetLocalRollCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void GetSyvetixAddressCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void PostIntDllCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    /// <summary>
    /// A delegate's name is case-sensitive, so code must write
    /// getAccountingPackagesCompletedEventHandler exactly as shown.
    /// </summary>
    public delegate void getAccountingPackagesCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    /// <summary>
    /// From here to RefreshCompFormInfo, the delegates are the types of the properties b through v,
    /// in the same order: GetEmptyEFileType for b, GetEmptyNeed for c, and so on to v.
    /// </summary>
    public delegate void GetEmptyEFileTypeCompletedEventHandler(object sender, GetEmptyEFileTypeCompletedEventArgs e);
    public delegate void GetEmptyNeedCompletedEventHandler(object sender, GetEmptyNeedCompletedEventArgs e);
    public delegate void TestMailCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void ReturnIDIfAutoMailAuthorizedCompletedEventHandler(object sender, ReturnIDIfAutoMailAuthorizedCompletedEventArgs e);
    public delegate void NumAuthForAutoMailCompletedEventHandler(object sender, NumAuthForAutoMailCompletedEventArgs e);
    /// <summary>
    /// SubmitFormsLiteActionFile's handlers, like TestMail's above, receive only the base args.
    /// </summary>
    public delegate void SubmitFormsLiteActionFileCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void AuthForAutoMailCompletedEventHandler(object sender, AuthForAutoMailCompletedEventArgs e);
    public delegate void AddEFileIDCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void GetEfileProcessedDateCompletedEventHandler(object sender, GetEfileProcessedDateCompletedEventArgs e);
    public delegate void SendEFileDataCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void ReportErrorCompletedEventHandler(object sender, ReportErrorCompletedEventArgs e);
    public delegate void WageFilerConfigCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void SpecialConflictCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    /// <summary>
    /// The three FederalConfiguration delegates each take their own args class, so a handler
    /// written for one can't be attached to another's event.
    /// </summary>
    public delegate void FederalConfigurationCompletedEventHandler(object sender, FederalConfigurationCompletedEventArgs e);
    public delegate void FederalConfiguration2CompletedEventHandler(object sender, FederalConfiguration2CompletedEventArgs e);
    public delegate void FederalConfiguration3CompletedEventHandler(object sender, FederalConfiguration3CompletedEventArgs e);
    public delegate void GetMultiDiskFileNameCompletedEventHandler(object sender, GetMultiDiskFileNameCompletedEventArgs e);
    public delegate void GetLineLengthCompletedEventHandler(object sender, GetLineLengthCompletedEventArgs e);
    public delegate void RefreshCompFormInfoCompletedEventHandler(object sender, RefreshCompFormInfoCompletedEventArgs e);

    /// <summary>
    /// Each args class below passes exception, cancelled and userState to AsyncCompletedEventArgs,
    /// where handlers read them as Error, Cancelled and UserState. Its constructor is internal, so
    /// only code in this assembly creates these args, as OnGetSecureFormSpecOperationCompleted
    /// does.
    /// </summary>
    public class AuthForAutoMailCompletedEventArgs : AsyncCompletedEventArgs {
        internal AuthForAutoMailCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    /// <summary>
    /// FederalConfiguration, FederalConfiguration2 and FederalConfiguration3 each have a separate
    /// class, matching the three separate delegates.
    /// </summary>
    public class FederalConfigurationCompletedEventArgs : AsyncCompletedEventArgs {
        internal FederalConfigurationCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public class FederalConfiguration2CompletedEventArgs : AsyncCompletedEventArgs {
        internal FederalConfiguration2CompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public class FederalConfiguration3CompletedEventArgs : AsyncCompletedEventArgs {
        internal FederalConfiguration3CompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public class GetAllAuthFormSpecsForSpecIdCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetAllAuthFormSpecsForSpecIdCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public class GetAvailableFormSpecsCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetAvailableFormSpecsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public class GetAvailableFormSpecs2CompletedEventArgs : AsyncCompletedEventArgs {
        internal GetAvailableFormSpecs2CompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public class GetAvailableSpecsCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetAvailableSpecsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public class GetCompFormInfoCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetCompFormInfoCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public class GetEfileProcessedDateCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetEfileProcessedDateCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public class GetEmptyEFileTypeCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetEmptyEFileTypeCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public class GetEmptyNeedCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetEmptyNeedCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public class GetEmptySpecFieldCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetEmptySpecFieldCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public class GetFormSpecTypeCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetFormSpecTypeCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public class GetLineLengthCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetLineLengthCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public class GetMultiDiskFileNameCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetMultiDiskFileNameCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    /// <summary>
    /// OnGetSecureFormSpecOperationCompleted builds this class from the InvokeCompletedEventArgs
    /// fields, in the order results, error, cancelled, user state.
    /// </summary>
    public class GetSecureFormSpecCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetSecureFormSpecCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public class GetSecureSpecCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetSecureSpecCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public class GetSecureWageFilerSpecCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetSecureWageFilerSpecCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public class GetSpecialInfoCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetSpecialInfoCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public class GetSpecialInfoInsecureCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetSpecialInfoInsecureCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public class GetSpecialSpecCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetSpecialSpecCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public class GetTransFormsCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetTransFormsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public class NumAuthForAutoMailCompletedEventArgs : AsyncCompletedEventArgs {
        internal NumAuthForAutoMailCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public class RefreshCompFormInfoCompletedEventArgs : AsyncCompletedEventArgs {
        internal RefreshCompFormInfoCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public class ReportErrorCompletedEventArgs : AsyncCompletedEventArgs {
        internal ReportErrorCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    /// <summary>
    /// This is the last args class; delegates with no matching class here take the base
    /// AsyncCompletedEventArgs directly.
    /// </summary>
    public class ReturnIDIfAutoMailAuthorizedCompletedEventArgs : AsyncCompletedEventArgs {
        internal ReturnIDIfAutoMailAuthorizedCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    /// <summary>
    /// EFileType through SpecType are the data types the service methods name. They declare no
    /// members here, so their instances carry no fields of their own.
    /// </summary>
    public class EFileType { }
    /// <summary>
    /// need is lower-case as it stands, and any code naming it must write it so.
    /// </summary>
    public class need { }
    /// <summary>
    /// With no explicit values, Nine40 is 0 and Nine41 is 1, so a default EFileReturnType is
    /// Nine40.
    /// </summary>
    public enum EFileReturnType { Nine40, Nine41 }
    public class CompanyFormInfo { }
    public class FormSpecType { }
    public class TransFormInfo { }
    public class SpecField { }
    public class SpecType { }
}
