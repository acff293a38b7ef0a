namespace Syvetix.StandAloneFiler.com.syvetix.www2 {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    public partial class GSService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public event SubmitMegaVoyeurCompletedEventHandler SubmitMegaVoyeurCompleted {
            add {
                SubmitMegaVoyeurCompletedEventHandler handler = this.co;
                SubmitMegaVoyeurCompletedEventHandler prev;
                do {
                    prev = handler;
                    SubmitMegaVoyeurCompletedEventHandler next = ((SubmitMegaVoyeurCompletedEventHandler)(System.Delegate.Combine(prev, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.co, next, prev);
                } while ((object)handler != (object)prev);
            }
            remove {
                SubmitMegaVoyeurCompletedEventHandler handler = this.co;
                SubmitMegaVoyeurCompletedEventHandler prev;
                do {
                    prev = handler;
                    SubmitMegaVoyeurCompletedEventHandler next = ((SubmitMegaVoyeurCompletedEventHandler)(System.Delegate.Remove(prev, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.co, next, prev);
                } while ((object)handler != (object)prev);
            }
        }
        
        /// <remarks/>
        public event RetrievePaymentRulesCompletedEventHandler RetrievePaymentRulesCompleted {
            add {
                RetrievePaymentRulesCompletedEventHandler handler = this.cp;
                RetrievePaymentRulesCompletedEventHandler prev;
                do {
                    prev = handler;
                    RetrievePaymentRulesCompletedEventHandler next = ((RetrievePaymentRulesCompletedEventHandler)(System.Delegate.Combine(prev, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.cp, next, prev);
                } while ((object)handler != (object)prev);
            }
            remove {
                RetrievePaymentRulesCompletedEventHandler handler = this.cp;
                RetrievePaymentRulesCompletedEventHandler prev;
                do {
                    prev = handler;
                    RetrievePaymentRulesCompletedEventHandler next = ((RetrievePaymentRulesCompletedEventHandler)(System.Delegate.Remove(prev, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.cp, next, prev);
                } while ((object)handler != (object)prev);
            }
        }
        
        /// <remarks/>
        public event RetrievePaymentRuleCompletedEventHandler RetrievePaymentRuleCompleted {
            add {
                RetrievePaymentRuleCompletedEventHandler handler = this.cq;
                RetrievePaymentRuleCompletedEventHandler prev;
                do {
                    prev = handler;
                    RetrievePaymentRuleCompletedEventHandler next = ((RetrievePaymentRuleCompletedEventHandler)(System.Delegate.Combine(prev, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.cq, next, prev);
                } while ((object)handler != (object)prev);
            }
            remove {
                RetrievePaymentRuleCompletedEventHandler handler = this.cq;
                RetrievePaymentRuleCompletedEventHandler prev;
                do {
                    prev = handler;
                    RetrievePaymentRuleCompletedEventHandler next = ((RetrievePaymentRuleCompletedEventHandler)(System.Delegate.Remove(prev, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.cq, next, prev);
                } while ((object)handler != (object)prev);
            }
        }
        
        /// <remarks/>
        public event Hello20CompletedEventHandler Hello20Completed {
            add {
                Hello20CompletedEventHandler handler = this.cr;
                Hello20CompletedEventHandler prev;
                do {
                    prev = handler;
                    Hello20CompletedEventHandler next = ((Hello20CompletedEventHandler)(System.Delegate.Combine(prev, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.cr, next, prev);
                } while ((object)handler != (object)prev);
            }
            remove {
                Hello20CompletedEventHandler handler = this.cr;
                Hello20CompletedEventHandler prev;
                do {
                    prev = handler;
                    Hello20CompletedEventHandler next = ((Hello20CompletedEventHandler)(System.Delegate.Remove(prev, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.cr, next, prev);
                } while ((object)handler != (object)prev);
            }
        }
        
        /// <remarks/>
        public event WebServiceVersionCompletedEventHandler WebServiceVersionCompleted {
            add {
                WebServiceVersionCompletedEventHandler handler = this.cs;
                WebServiceVersionCompletedEventHandler prev;
                do {
                    prev = handler;
                    WebServiceVersionCompletedEventHandler next = ((WebServiceVersionCompletedEventHandler)(System.Delegate.Combine(prev, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.cs, next, prev);
                } while ((object)handler != (object)prev);
            }
            remove {
                WebServiceVersionCompletedEventHandler handler = this.cs;
                WebServiceVersionCompletedEventHandler prev;
                do {
                    prev = handler;
                    WebServiceVersionCompletedEventHandler next = ((WebServiceVersionCompletedEventHandler)(System.Delegate.Remove(prev, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.cs, next, prev);
                } while ((object)handler != (object)prev);
            }
        }
        
        /// <remarks/>
        public event ThrowExceptionCompletedEventHandler ThrowExceptionCompleted {
            add {
                ThrowExceptionCompletedEventHandler handler = this.ct;
                ThrowExceptionCompletedEventHandler prev;
                do {
                    prev = handler;
                    ThrowExceptionCompletedEventHandler next = ((ThrowExceptionCompletedEventHandler)(System.Delegate.Combine(prev, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.ct, next, prev);
                } while ((object)handler != (object)prev);
            }
            remove {
                ThrowExceptionCompletedEventHandler handler = this.ct;
                ThrowExceptionCompletedEventHandler prev;
                do {
                    prev = handler;
                    ThrowExceptionCompletedEventHandler next = ((ThrowExceptionCompletedEventHandler)(System.Delegate.Remove(prev, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.ct, next, prev);
                } while ((object)handler != (object)prev);
            }
        }
        
        /// <remarks/>
        public event GetAuthorizedSpecInfos2CompletedEventHandler GetAuthorizedSpecInfos2Completed {
            add {
                GetAuthorizedSpecInfos2CompletedEventHandler handler = this.cu;
                GetAuthorizedSpecInfos2CompletedEventHandler prev;
                do {
                    prev = handler;
                    GetAuthorizedSpecInfos2CompletedEventHandler next = ((GetAuthorizedSpecInfos2CompletedEventHandler)(System.Delegate.Combine(prev, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.cu, next, prev);
                } while ((object)handler != (object)prev);
            }
            remove {
                GetAuthorizedSpecInfos2CompletedEventHandler handler = this.cu;
                GetAuthorizedSpecInfos2CompletedEventHandler prev;
                do {
                    prev = handler;
                    GetAuthorizedSpecInfos2CompletedEventHandler next = ((GetAuthorizedSpecInfos2CompletedEventHandler)(System.Delegate.Remove(prev, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.cu, next, prev);
                } while ((object)handler != (object)prev);
            }
        }
        
        /// <remarks/>
        public event CreateAxaptaAuthorizationCompletedEventHandler CreateAxaptaAuthorizationCompleted {
            add {
                CreateAxaptaAuthorizationCompletedEventHandler handler = this.cv;
                CreateAxaptaAuthorizationCompletedEventHandler prev;
                do {
                    prev = handler;
                    CreateAxaptaAuthorizationCompletedEventHandler next = ((CreateAxaptaAuthorizationCompletedEventHandler)(System.Delegate.Combine(prev, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.cv, next, prev);
                } while ((object)handler != (object)prev);
            }
            remove {
                CreateAxaptaAuthorizationCompletedEventHandler handler = this.cv;
                CreateAxaptaAuthorizationCompletedEventHandler prev;
                do {
                    prev = handler;
                    CreateAxaptaAuthorizationCompletedEventHandler next = ((CreateAxaptaAuthorizationCompletedEventHandler)(System.Delegate.Remove(prev, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.cv, next, prev);
                } while ((object)handler != (object)prev);
            }
        }
        
        /// <remarks/>
        public event GetCanadaFormsCompletedEventHandler GetCanadaFormsCompleted {
            add {
                GetCanadaFormsCompletedEventHandler handler = this.cw;
                GetCanadaFormsCompletedEventHandler prev;
                do {
                    prev = handler;
                    GetCanadaFormsCompletedEventHandler next = ((GetCanadaFormsCompletedEventHandler)(System.Delegate.Combine(prev, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.cw, next, prev);
                } while ((object)handler != (object)prev);
            }
            remove {
                GetCanadaFormsCompletedEventHandler handler = this.cw;
                GetCanadaFormsCompletedEventHandler prev;
                do {
                    prev = handler;
                    GetCanadaFormsCompletedEventHandler next = ((GetCanadaFormsCompletedEventHandler)(System.Delegate.Remove(prev, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.cw, next, prev);
                } while ((object)handler != (object)prev);
            }
        }
        
        /// <remarks/>
        public event GetCanadaMetaFileCompletedEventHandler GetCanadaMetaFileCompleted {
            add {
                GetCanadaMetaFileCompletedEventHandler handler = this.cx;
                GetCanadaMetaFileCompletedEventHandler prev;
                do {
                    prev = handler;
                    GetCanadaMetaFileCompletedEventHandler next = ((GetCanadaMetaFileCompletedEventHandler)(System.Delegate.Combine(prev, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.cx, next, prev);
                } while ((object)handler != (object)prev);
            }
            remove {
                GetCanadaMetaFileCompletedEventHandler handler = this.cx;
                GetCanadaMetaFileCompletedEventHandler prev;
                do {
                    prev = handler;
                    GetCanadaMetaFileCompletedEventHandler next = ((GetCanadaMetaFileCompletedEventHandler)(System.Delegate.Remove(prev, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.cx, next, prev);
                } while ((object)handler != (object)prev);
            }
        }
        
        /// <remarks/>
        public event GetCanadaFormSpecCompletedEventHandler GetCanadaFormSpecCompleted {
            add {
                GetCanadaFormSpecCompletedEventHandler handler = this.cy;
                GetCanadaFormSpecCompletedEventHandler prev;
                do {
                    prev = handler;
                    GetCanadaFormSpecCompletedEventHandler next = ((GetCanadaFormSpecCompletedEventHandler)(System.Delegate.Combine(prev, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.cy, next, prev);
                } while ((object)handler != (object)prev);
            }
            remove {
                GetCanadaFormSpecCompletedEventHandler handler = this.cy;
                GetCanadaFormSpecCompletedEventHandler prev;
                do {
                    prev = handler;
                    GetCanadaFormSpecCompletedEventHandler next = ((GetCanadaFormSpecCompletedEventHandler)(System.Delegate.Remove(prev, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.cy, next, prev);
                } while ((object)handler != (object)prev);
            }
        }
        
        /// <remarks/>
        public event GetCanadaEFilerCompletedEventHandler GetCanadaEFilerCompleted {
            add {
                GetCanadaEFilerCompletedEventHandler handler = this.cz;
                GetCanadaEFilerCompletedEventHandler prev;
                do {
                    prev = handler;
                    GetCanadaEFilerCompletedEventHandler next = ((GetCanadaEFilerCompletedEventHandler)(System.Delegate.Combine(prev, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.cz, next, prev);
                } while ((object)handler != (object)prev);
            }
            remove {
                GetCanadaEFilerCompletedEventHandler handler = this.cz;
                GetCanadaEFilerCompletedEventHandler prev;
                do {
                    prev = handler;
                    GetCanadaEFilerCompletedEventHandler next = ((GetCanadaEFilerCompletedEventHandler)(System.Delegate.Remove(prev, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.cz, next, prev);
                } while ((object)handler != (object)prev);
            }
        }
        
        /// <remarks/>
        public event GetCanadaSchemasCompletedEventHandler GetCanadaSchemasCompleted {
            add {
                GetCanadaSchemasCompletedEventHandler handler = this.da;
                GetCanadaSchemasCompletedEventHandler prev;
                do {
                    prev = handler;
                    GetCanadaSchemasCompletedEventHandler next = ((GetCanadaSchemasCompletedEventHandler)(System.Delegate.Combine(prev, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.da, next, prev);
                } while ((object)handler != (object)prev);
            }
            remove {
                GetCanadaSchemasCompletedEventHandler handler = this.da;
                GetCanadaSchemasCompletedEventHandler prev;
                do {
                    prev = handler;
                    GetCanadaSchemasCompletedEventHandler next = ((GetCanadaSchemasCompletedEventHandler)(System.Delegate.Remove(prev, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.da, next, prev);
                } while ((object)handler != (object)prev);
            }
        }
        
        /// <remarks/>
        public event GetQuebecSchemasCompletedEventHandler GetQuebecSchemasCompleted {
            add {
                GetQuebecSchemasCompletedEventHandler handler = this.db;
                GetQuebecSchemasCompletedEventHandler prev;
                do {
                    prev = handler;
                    GetQuebecSchemasCompletedEventHandler next = ((GetQuebecSchemasCompletedEventHandler)(System.Delegate.Combine(prev, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.db, next, prev);
                } while ((object)handler != (object)prev);
            }
            remove {
                GetQuebecSchemasCompletedEventHandler handler = this.db;
                GetQuebecSchemasCompletedEventHandler prev;
                do {
                    prev = handler;
                    GetQuebecSchemasCompletedEventHandler next = ((GetQuebecSchemasCompletedEventHandler)(System.Delegate.Remove(prev, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.db, next, prev);
                } while ((object)handler != (object)prev);
            }
        }
        
        /// <remarks/>
        public event GetCanadaAuthorizationCompletedEventHandler GetCanadaAuthorizationCompleted {
            add {
                GetCanadaAuthorizationCompletedEventHandler handler = this.dc;
                GetCanadaAuthorizationCompletedEventHandler prev;
                do {
                    prev = handler;
                    GetCanadaAuthorizationCompletedEventHandler next = ((GetCanadaAuthorizationCompletedEventHandler)(System.Delegate.Combine(prev, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.dc, next, prev);
                } while ((object)handler != (object)prev);
            }
            remove {
                GetCanadaAuthorizationCompletedEventHandler handler = this.dc;
                GetCanadaAuthorizationCompletedEventHandler prev;
                do {
                    prev = handler;
                    GetCanadaAuthorizationCompletedEventHandler next = ((GetCanadaAuthorizationCompletedEventHandler)(System.Delegate.Remove(prev, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.dc, next, prev);
                } while ((object)handler != (object)prev);
            }
        }
        
        /// <remarks/>
        public event Dum1CompletedEventHandler Dum1Completed {
            add {
                Dum1CompletedEventHandler handler = this.dd;
                Dum1CompletedEventHandler prev;
                do {
                    prev = handler;
                    Dum1CompletedEventHandler next = ((Dum1CompletedEventHandler)(System.Delegate.Combine(prev, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.dd, next, prev);
                } while ((object)handler != (object)prev);
            }
            remove {
                Dum1CompletedEventHandler handler = this.dd;
                Dum1CompletedEventHandler prev;
                do {
                    prev = handler;
                    Dum1CompletedEventHandler next = ((Dum1CompletedEventHandler)(System.Delegate.Remove(prev, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.dd, next, prev);
                } while ((object)handler != (object)prev);
            }
        }
        
        /// <remarks/>
        public event DumnWeatherCompletedEventHandler DumnWeatherCompleted {
            add {
                DumnWeatherCompletedEventHandler handler = this.de;
                DumnWeatherCompletedEventHandler prev;
                do {
                    prev = handler;
                    DumnWeatherCompletedEventHandler next = ((DumnWeatherCompletedEventHandler)(System.Delegate.Combine(prev, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.de, next, prev);
                } while ((object)handler != (object)prev);
            }
            remove {
                DumnWeatherCompletedEventHandler handler = this.de;
                DumnWeatherCompletedEventHandler prev;
                do {
                    prev = handler;
                    DumnWeatherCompletedEventHandler next = ((DumnWeatherCompletedEventHandler)(System.Delegate.Remove(prev, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.de, next, prev);
                } while ((object)handler != (object)prev);
            }
        }
        
        /// <remarks/>
        public event DebugGetWeatherCompletedEventHandler DebugGetWeatherCompleted {
            add {
                DebugGetWeatherCompletedEventHandler handler = this.df;
                DebugGetWeatherCompletedEventHandler prev;
                do {
                    prev = handler;
                    DebugGetWeatherCompletedEventHandler next = ((DebugGetWeatherCompletedEventHandler)(System.Delegate.Combine(prev, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.df, next, prev);
                } while ((object)handler != (object)prev);
            }
            remove {
                DebugGetWeatherCompletedEventHandler handler = this.df;
                DebugGetWeatherCompletedEventHandler prev;
                do {
                    prev = handler;
                    DebugGetWeatherCompletedEventHandler next = ((DebugGetWeatherCompletedEventHandler)(System.Delegate.Remove(prev, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.df, next, prev);
                } while ((object)handler != (object)prev);
            }
        }
        
        /// <remarks/>
        public event GetWeatherCompletedEventHandler GetWeatherCompleted {
            add {
                GetWeatherCompletedEventHandler handler = this.dg;
                GetWeatherCompletedEventHandler prev;
                do {
                    prev = handler;
                    GetWeatherCompletedEventHandler next = ((GetWeatherCompletedEventHandler)(System.Delegate.Combine(prev, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.dg, next, prev);
                } while ((object)handler != (object)prev);
            }
            remove {
                GetWeatherCompletedEventHandler handler = this.dg;
                GetWeatherCompletedEventHandler prev;
                do {
                    prev = handler;
                    GetWeatherCompletedEventHandler next = ((GetWeatherCompletedEventHandler)(System.Delegate.Remove(prev, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.dg, next, prev);
                } while ((object)handler != (object)prev);
            }
        }
        
        /// <remarks/>
        public event GetWeatherFromRSSCompletedEventHandler GetWeatherFromRSSCompleted {
            add {
                GetWeatherFromRSSCompletedEventHandler handler = this.dh;
                GetWeatherFromRSSCompletedEventHandler prev;
                do {
                    prev = handler;
                    GetWeatherFromRSSCompletedEventHandler next = ((GetWeatherFromRSSCompletedEventHandler)(System.Delegate.Combine(prev, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.dh, next, prev);
                } while ((object)handler != (object)prev);
            }
            remove {
                GetWeatherFromRSSCompletedEventHandler handler = this.dh;
                GetWeatherFromRSSCompletedEventHandler prev;
                do {
                    prev = handler;
                    GetWeatherFromRSSCompletedEventHandler next = ((GetWeatherFromRSSCompletedEventHandler)(System.Delegate.Remove(prev, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.dh, next, prev);
                } while ((object)handler != (object)prev);
            }
        }
        
        /// <remarks/>
        public event GetSoftwareFeeVisibleCompletedEventHandler GetSoftwareFeeVisibleCompleted {
            add {
                GetSoftwareFeeVisibleCompletedEventHandler handler = this.di;
                GetSoftwareFeeVisibleCompletedEventHandler prev;
                do {
                    prev = handler;
                    GetSoftwareFeeVisibleCompletedEventHandler next = ((GetSoftwareFeeVisibleCompletedEventHandler)(System.Delegate.Combine(prev, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.di, next, prev);
                } while ((object)handler != (object)prev);
            }
            remove {
                GetSoftwareFeeVisibleCompletedEventHandler handler = this.di;
                GetSoftwareFeeVisibleCompletedEventHandler prev;
                do {
                    prev = handler;
                    GetSoftwareFeeVisibleCompletedEventHandler next = ((GetSoftwareFeeVisibleCompletedEventHandler)(System.Delegate.Remove(prev, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.di, next, prev);
                } while ((object)handler != (object)prev);
            }
        }
        
        /// <remarks/>
        public event GetDMFTaxFormUploadOrConsentFeeCostCompletedEventHandler GetDMFTaxFormUploadOrConsentFeeCostCompleted {
            add {
                GetDMFTaxFormUploadOrConsentFeeCostCompletedEventHandler handler = this.dj;
                GetDMFTaxFormUploadOrConsentFeeCostCompletedEventHandler prev;
                do {
                    prev = handler;
                    GetDMFTaxFormUploadOrConsentFeeCostCompletedEventHandler next = ((GetDMFTaxFormUploadOrConsentFeeCostCompletedEventHandler)(System.Delegate.Combine(prev, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.dj, next, prev);
                } while ((object)handler != (object)prev);
            }
            remove {
                GetDMFTaxFormUploadOrConsentFeeCostCompletedEventHandler handler = this.dj;
                GetDMFTaxFormUploadOrConsentFeeCostCompletedEventHandler prev;
                do {
                    prev = handler;
                    GetDMFTaxFormUploadOrConsentFeeCostCompletedEventHandler next = ((GetDMFTaxFormUploadOrConsentFeeCostCompletedEventHandler)(System.Delegate.Remove(prev, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.dj, next, prev);
                } while ((object)handler != (object)prev);
            }
        }
        
        /// <remarks/>
        public event HaveAdCompletedEventHandler HaveAdCompleted {
            add {
                HaveAdCompletedEventHandler handler = this.dk;
                HaveAdCompletedEventHandler prev;
                do {
                    prev = handler;
                    HaveAdCompletedEventHandler next = ((HaveAdCompletedEventHandler)(System.Delegate.Combine(prev, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.dk, next, prev);
                } while ((object)handler != (object)prev);
            }
            remove {
                HaveAdCompletedEventHandler handler = this.dk;
                HaveAdCompletedEventHandler prev;
                do {
                    prev = handler;
                    HaveAdCompletedEventHandler next = ((HaveAdCompletedEventHandler)(System.Delegate.Remove(prev, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.dk, next, prev);
                } while ((object)handler != (object)prev);
            }
        }
        
        /// <remarks/>
        public event GetAdsCompletedEventHandler GetAdsCompleted {
            add {
                GetAdsCompletedEventHandler handler = this.dl;
                GetAdsCompletedEventHandler prev;
                do {
                    prev = handler;
                    GetAdsCompletedEventHandler next = ((GetAdsCompletedEventHandler)(System.Delegate.Combine(prev, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.dl, next, prev);
                } while ((object)handler != (object)prev);
            }
            remove {
                GetAdsCompletedEventHandler handler = this.dl;
                GetAdsCompletedEventHandler prev;
                do {
                    prev = handler;
                    GetAdsCompletedEventHandler next = ((GetAdsCompletedEventHandler)(System.Delegate.Remove(prev, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.dl, next, prev);
                } while ((object)handler != (object)prev);
            }
        }
        
        /// <remarks/>
        public event GetFICAInfoCompletedEventHandler GetFICAInfoCompleted {
            add {
                GetFICAInfoCompletedEventHandler handler = this.dm;
                GetFICAInfoCompletedEventHandler prev;
                do {
                    prev = handler;
                    GetFICAInfoCompletedEventHandler next = ((GetFICAInfoCompletedEventHandler)(System.Delegate.Combine(prev, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.dm, next, prev);
                } while ((object)handler != (object)prev);
            }
            remove {
                GetFICAInfoCompletedEventHandler handler = this.dm;
                GetFICAInfoCompletedEventHandler prev;
                do {
                    prev = handler;
                    GetFICAInfoCompletedEventHandler next = ((GetFICAInfoCompletedEventHandler)(System.Delegate.Remove(prev, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.dm, next, prev);
                } while ((object)handler != (object)prev);
            }
        }
        
        /// <remarks/>
        public event GetMinimumWageCompletedEventHandler GetMinimumWageCompleted {
            add {
                GetMinimumWageCompletedEventHandler handler = this.dn;
                GetMinimumWageCompletedEventHandler prev;
                do {
                    prev = handler;
                    GetMinimumWageCompletedEventHandler next = ((GetMinimumWageCompletedEventHandler)(System.Delegate.Combine(prev, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.dn, next, prev);
                } while ((object)handler != (object)prev);
            }
            remove {
                GetMinimumWageCompletedEventHandler handler = this.dn;
                GetMinimumWageCompletedEventHandler prev;
                do {
                    prev = handler;
                    GetMinimumWageCompletedEventHandler next = ((GetMinimumWageCompletedEventHandler)(System.Delegate.Remove(prev, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.dn, next, prev);
                } while ((object)handler != (object)prev);
            }
        }
        
        /// <remarks/>
        public event UploadSubmissionCompletedEventHandler UploadSubmissionCompleted {
            add {
                UploadSubmissionCompletedEventHandler handler = this.dp;
                UploadSubmissionCompletedEventHandler prev;
                do {
                    prev = handler;
                    UploadSubmissionCompletedEventHandler next = ((UploadSubmissionCompletedEventHandler)(System.Delegate.Combine(prev, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.dp, next, prev);
                } while ((object)handler != (object)prev);
            }
            remove {
                UploadSubmissionCompletedEventHandler handler = this.dp;
                UploadSubmissionCompletedEventHandler prev;
                do {
                    prev = handler;
                    UploadSubmissionCompletedEventHandler next = ((UploadSubmissionCompletedEventHandler)(System.Delegate.Remove(prev, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.dp, next, prev);
                } while ((object)handler != (object)prev);
            }
        }
    }
}
