#pragma warning disable 1591

namespace Syvetix.StandAloneFiler.com.syvetix.www2 {
    
    public partial class GSService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public event GetEPayFrequencyInformationCompletedEventHandler GetEPayFrequencyInformationCompleted {
            add {
                this.es += value;
            }
            remove {
                this.es -= value;
            }
        }
        
        /// <remarks/>
        public event GetTaxTypeCodeCompletedEventHandler GetTaxTypeCodeCompleted {
            add {
                this.et += value;
            }
            remove {
                this.et -= value;
            }
        }
        
        /// <remarks/>
        public event GetTXPFormatCompletedEventHandler GetTXPFormatCompleted {
            add {
                this.eu += value;
            }
            remove {
                this.eu -= value;
            }
        }
        
        /// <remarks/>
        public event GetTaxPayerIDTypeCompletedEventHandler GetTaxPayerIDTypeCompleted {
            add {
                this.ev += value;
            }
            remove {
                this.ev -= value;
            }
        }
        
        /// <remarks/>
        public event GetDestinationBankInfoCompletedEventHandler GetDestinationBankInfoCompleted {
            add {
                this.ew += value;
            }
            remove {
                this.ew -= value;
            }
        }
        
        /// <remarks/>
        public event GetAcceptedPaymentInformationCompletedEventHandler GetAcceptedPaymentInformationCompleted {
            add {
                this.ex += value;
            }
            remove {
                this.ex -= value;
            }
        }
        
        /// <remarks/>
        public event IsEPayAcceptedCompletedEventHandler IsEPayAcceptedCompleted {
            add {
                this.ey += value;
            }
            remove {
                this.ey -= value;
            }
        }
        
        /// <remarks/>
        public event GetEPayMailingLabelCompletedEventHandler GetEPayMailingLabelCompleted {
            add {
                this.ez += value;
            }
            remove {
                this.ez -= value;
            }
        }
        
        /// <remarks/>
        public event GetEPayVoucherLinkCompletedEventHandler GetEPayVoucherLinkCompleted {
            add {
                this.fa += value;
            }
            remove {
                this.fa -= value;
            }
        }
        
        /// <remarks/>
        public event GetUpdateBlockingLevelCompletedEventHandler GetUpdateBlockingLevelCompleted {
            add {
                this.fc += value;
            }
            remove {
                this.fc -= value;
            }
        }
        
        /// <remarks/>
        public event GetUpdateBlockingLevel2CompletedEventHandler GetUpdateBlockingLevel2Completed {
            add {
                this.fd += value;
            }
            remove {
                this.fd -= value;
            }
        }
        
        /// <remarks/>
        public event GetUpdatedFileCompletedEventHandler GetUpdatedFileCompleted {
            add {
                this.fe += value;
            }
            remove {
                this.fe -= value;
            }
        }
        
        /// <remarks/>
        public event GetFileInfos2CompletedEventHandler GetFileInfos2Completed {
            add {
                this.ff += value;
            }
            remove {
                this.ff -= value;
            }
        }
        
        /// <remarks/>
        public event GetFileInfosCompletedEventHandler GetFileInfosCompleted {
            add {
                this.fg += value;
            }
            remove {
                this.fg -= value;
            }
        }
        
        /// <remarks/>
        public event RefreshUpdateVersionsCompletedEventHandler RefreshUpdateVersionsCompleted {
            add {
                this.fh += value;
            }
            remove {
                this.fh -= value;
            }
        }
        
        /// <remarks/>
        public event GetAvailableForms2CompletedEventHandler GetAvailableForms2Completed {
            add {
                this.fj += value;
            }
            remove {
                this.fj -= value;
            }
        }
        
        /// <remarks/>
        public event GetAvailableFormsCompletedEventHandler GetAvailableFormsCompleted {
            add {
                this.fk += value;
            }
            remove {
                this.fk -= value;
            }
        }
        
        /// <remarks/>
        public event GetFormSpecFromInfoCompletedEventHandler GetFormSpecFromInfoCompleted {
            add {
                this.fl += value;
            }
            remove {
                this.fl -= value;
            }
        }
        
        /// <remarks/>
        public event GetFormSpecCompletedEventHandler GetFormSpecCompleted {
            add {
                this.fm += value;
            }
            remove {
                this.fm -= value;
            }
        }
        
        /// <remarks/>
        public event SubmitAutoMailFileCompletedEventHandler SubmitAutoMailFileCompleted {
            add {
                this.fn += value;
            }
            remove {
                this.fn -= value;
            }
        }
        
        /// <remarks/>
        public event GetBDSCodeCompletedEventHandler GetBDSCodeCompleted {
            add {
                this.fo += value;
            }
            remove {
                this.fo -= value;
            }
        }
        
        /// <remarks/>
        public event GetIRSPasswordCompletedEventHandler GetIRSPasswordCompleted {
            add {
                this.fp += value;
            }
            remove {
                this.fp -= value;
            }
        }
        
        /// <remarks/>
        public event GetFIREContactNameCompletedEventHandler GetFIREContactNameCompleted {
            add {
                this.fq += value;
            }
            remove {
                this.fq -= value;
            }
        }
        
        /// <remarks/>
        public event GetFIREContactEmailCompletedEventHandler GetFIREContactEmailCompleted {
            add {
                this.fr += value;
            }
            remove {
                this.fr -= value;
            }
        }
        
        /// <remarks/>
        public event GetRecentChangesCompletedEventHandler GetRecentChangesCompleted {
            add {
                this.fs += value;
            }
            remove {
                this.fs -= value;
            }
        }
        
        /// <remarks/>
        public event GetWageBasesCompletedEventHandler GetWageBasesCompleted {
            add {
                this.ft += value;
            }
            remove {
                this.ft -= value;
            }
        }
        
        /// <remarks/>
        public event GetTransFormsCompletedEventHandler GetTransFormsCompleted {
            add {
                this.fu += value;
            }
            remove {
                this.fu -= value;
            }
        }
    }
}

#pragma warning restore 1591
