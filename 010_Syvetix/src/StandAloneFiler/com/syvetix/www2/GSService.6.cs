namespace Syvetix.StandAloneFiler.com.syvetix.www2 {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    public partial class GSService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public event CancelSubsmissionCompletedEventHandler CancelSubsmissionCompleted {
            add {
                CancelSubsmissionCompletedEventHandler CancelSubsmissionCompletedEvent2 = this.dq;
                CancelSubsmissionCompletedEventHandler CancelSubsmissionCompletedEvent3;
                do {
                    CancelSubsmissionCompletedEvent3 = CancelSubsmissionCompletedEvent2;
                    CancelSubsmissionCompletedEventHandler CancelSubsmissionCompletedEvent4 = ((CancelSubsmissionCompletedEventHandler)(System.Delegate.Combine(CancelSubsmissionCompletedEvent3, value)));
                    CancelSubsmissionCompletedEvent2 = System.Threading.Interlocked.CompareExchange(ref this.dq, CancelSubsmissionCompletedEvent4, CancelSubsmissionCompletedEvent3);
                }
                    while (!object.ReferenceEquals(CancelSubsmissionCompletedEvent2, CancelSubsmissionCompletedEvent3));
            }
            remove {
                CancelSubsmissionCompletedEventHandler CancelSubsmissionCompletedEvent2 = this.dq;
                CancelSubsmissionCompletedEventHandler CancelSubsmissionCompletedEvent3;
                do {
                    CancelSubsmissionCompletedEvent3 = CancelSubsmissionCompletedEvent2;
                    CancelSubsmissionCompletedEventHandler CancelSubsmissionCompletedEvent4 = ((CancelSubsmissionCompletedEventHandler)(System.Delegate.Remove(CancelSubsmissionCompletedEvent3, value)));
                    CancelSubsmissionCompletedEvent2 = System.Threading.Interlocked.CompareExchange(ref this.dq, CancelSubsmissionCompletedEvent4, CancelSubsmissionCompletedEvent3);
                }
                    while (!object.ReferenceEquals(CancelSubsmissionCompletedEvent2, CancelSubsmissionCompletedEvent3));
            }
        }
        
        public event GetSubStatusCompletedEventHandler GetSubStatusCompleted {
            add {
                GetSubStatusCompletedEventHandler GetSubStatusCompletedEvent2 = this.dr;
                GetSubStatusCompletedEventHandler GetSubStatusCompletedEvent3;
                do {
                    GetSubStatusCompletedEvent3 = GetSubStatusCompletedEvent2;
                    GetSubStatusCompletedEventHandler GetSubStatusCompletedEvent4 = ((GetSubStatusCompletedEventHandler)(System.Delegate.Combine(GetSubStatusCompletedEvent3, value)));
                    GetSubStatusCompletedEvent2 = System.Threading.Interlocked.CompareExchange(ref this.dr, GetSubStatusCompletedEvent4, GetSubStatusCompletedEvent3);
                }
                    while (!object.ReferenceEquals(GetSubStatusCompletedEvent2, GetSubStatusCompletedEvent3));
            }
            remove {
                GetSubStatusCompletedEventHandler GetSubStatusCompletedEvent2 = this.dr;
                GetSubStatusCompletedEventHandler GetSubStatusCompletedEvent3;
                do {
                    GetSubStatusCompletedEvent3 = GetSubStatusCompletedEvent2;
                    GetSubStatusCompletedEventHandler GetSubStatusCompletedEvent4 = ((GetSubStatusCompletedEventHandler)(System.Delegate.Remove(GetSubStatusCompletedEvent3, value)));
                    GetSubStatusCompletedEvent2 = System.Threading.Interlocked.CompareExchange(ref this.dr, GetSubStatusCompletedEvent4, GetSubStatusCompletedEvent3);
                }
                    while (!object.ReferenceEquals(GetSubStatusCompletedEvent2, GetSubStatusCompletedEvent3));
            }
        }
        
        public event GetEfileDeadlineCompletedEventHandler GetEfileDeadlineCompleted {
            add {
                GetEfileDeadlineCompletedEventHandler GetEfileDeadlineCompletedEvent2 = this.ds;
                GetEfileDeadlineCompletedEventHandler GetEfileDeadlineCompletedEvent3;
                do {
                    GetEfileDeadlineCompletedEvent3 = GetEfileDeadlineCompletedEvent2;
                    GetEfileDeadlineCompletedEventHandler GetEfileDeadlineCompletedEvent4 = ((GetEfileDeadlineCompletedEventHandler)(System.Delegate.Combine(GetEfileDeadlineCompletedEvent3, value)));
                    GetEfileDeadlineCompletedEvent2 = System.Threading.Interlocked.CompareExchange(ref this.ds, GetEfileDeadlineCompletedEvent4, GetEfileDeadlineCompletedEvent3);
                }
                    while (!object.ReferenceEquals(GetEfileDeadlineCompletedEvent2, GetEfileDeadlineCompletedEvent3));
            }
            remove {
                GetEfileDeadlineCompletedEventHandler GetEfileDeadlineCompletedEvent2 = this.ds;
                GetEfileDeadlineCompletedEventHandler GetEfileDeadlineCompletedEvent3;
                do {
                    GetEfileDeadlineCompletedEvent3 = GetEfileDeadlineCompletedEvent2;
                    GetEfileDeadlineCompletedEventHandler GetEfileDeadlineCompletedEvent4 = ((GetEfileDeadlineCompletedEventHandler)(System.Delegate.Remove(GetEfileDeadlineCompletedEvent3, value)));
                    GetEfileDeadlineCompletedEvent2 = System.Threading.Interlocked.CompareExchange(ref this.ds, GetEfileDeadlineCompletedEvent4, GetEfileDeadlineCompletedEvent3);
                }
                    while (!object.ReferenceEquals(GetEfileDeadlineCompletedEvent2, GetEfileDeadlineCompletedEvent3));
            }
        }
        
        public event GetSutaAutoSpecCompletedEventHandler GetSutaAutoSpecCompleted {
            add {
                GetSutaAutoSpecCompletedEventHandler GetSutaAutoSpecCompletedEvent2 = this.dt;
                GetSutaAutoSpecCompletedEventHandler GetSutaAutoSpecCompletedEvent3;
                do {
                    GetSutaAutoSpecCompletedEvent3 = GetSutaAutoSpecCompletedEvent2;
                    GetSutaAutoSpecCompletedEventHandler GetSutaAutoSpecCompletedEvent4 = ((GetSutaAutoSpecCompletedEventHandler)(System.Delegate.Combine(GetSutaAutoSpecCompletedEvent3, value)));
                    GetSutaAutoSpecCompletedEvent2 = System.Threading.Interlocked.CompareExchange(ref this.dt, GetSutaAutoSpecCompletedEvent4, GetSutaAutoSpecCompletedEvent3);
                }
                    while (!object.ReferenceEquals(GetSutaAutoSpecCompletedEvent2, GetSutaAutoSpecCompletedEvent3));
            }
            remove {
                GetSutaAutoSpecCompletedEventHandler GetSutaAutoSpecCompletedEvent2 = this.dt;
                GetSutaAutoSpecCompletedEventHandler GetSutaAutoSpecCompletedEvent3;
                do {
                    GetSutaAutoSpecCompletedEvent3 = GetSutaAutoSpecCompletedEvent2;
                    GetSutaAutoSpecCompletedEventHandler GetSutaAutoSpecCompletedEvent4 = ((GetSutaAutoSpecCompletedEventHandler)(System.Delegate.Remove(GetSutaAutoSpecCompletedEvent3, value)));
                    GetSutaAutoSpecCompletedEvent2 = System.Threading.Interlocked.CompareExchange(ref this.dt, GetSutaAutoSpecCompletedEvent4, GetSutaAutoSpecCompletedEvent3);
                }
                    while (!object.ReferenceEquals(GetSutaAutoSpecCompletedEvent2, GetSutaAutoSpecCompletedEvent3));
            }
        }
        
        public event DebugCompletedEventHandler DebugCompleted {
            add {
                DebugCompletedEventHandler DebugCompletedEvent2 = this.du;
                DebugCompletedEventHandler DebugCompletedEvent3;
                do {
                    DebugCompletedEvent3 = DebugCompletedEvent2;
                    DebugCompletedEventHandler DebugCompletedEvent4 = ((DebugCompletedEventHandler)(System.Delegate.Combine(DebugCompletedEvent3, value)));
                    DebugCompletedEvent2 = System.Threading.Interlocked.CompareExchange(ref this.du, DebugCompletedEvent4, DebugCompletedEvent3);
                }
                    while (!object.ReferenceEquals(DebugCompletedEvent2, DebugCompletedEvent3));
            }
            remove {
                DebugCompletedEventHandler DebugCompletedEvent2 = this.du;
                DebugCompletedEventHandler DebugCompletedEvent3;
                do {
                    DebugCompletedEvent3 = DebugCompletedEvent2;
                    DebugCompletedEventHandler DebugCompletedEvent4 = ((DebugCompletedEventHandler)(System.Delegate.Remove(DebugCompletedEvent3, value)));
                    DebugCompletedEvent2 = System.Threading.Interlocked.CompareExchange(ref this.du, DebugCompletedEvent4, DebugCompletedEvent3);
                }
                    while (!object.ReferenceEquals(DebugCompletedEvent2, DebugCompletedEvent3));
            }
        }
        
        public event IsTKOExtendedCompanyKeyCompletedEventHandler IsTKOExtendedCompanyKeyCompleted {
            add {
                IsTKOExtendedCompanyKeyCompletedEventHandler IsTKOExtendedCompanyKeyCompletedEvent2 = this.dv;
                IsTKOExtendedCompanyKeyCompletedEventHandler IsTKOExtendedCompanyKeyCompletedEvent3;
                do {
                    IsTKOExtendedCompanyKeyCompletedEvent3 = IsTKOExtendedCompanyKeyCompletedEvent2;
                    IsTKOExtendedCompanyKeyCompletedEventHandler IsTKOExtendedCompanyKeyCompletedEvent4 = ((IsTKOExtendedCompanyKeyCompletedEventHandler)(System.Delegate.Combine(IsTKOExtendedCompanyKeyCompletedEvent3, value)));
                    IsTKOExtendedCompanyKeyCompletedEvent2 = System.Threading.Interlocked.CompareExchange(ref this.dv, IsTKOExtendedCompanyKeyCompletedEvent4, IsTKOExtendedCompanyKeyCompletedEvent3);
                }
                    while (!object.ReferenceEquals(IsTKOExtendedCompanyKeyCompletedEvent2, IsTKOExtendedCompanyKeyCompletedEvent3));
            }
            remove {
                IsTKOExtendedCompanyKeyCompletedEventHandler IsTKOExtendedCompanyKeyCompletedEvent2 = this.dv;
                IsTKOExtendedCompanyKeyCompletedEventHandler IsTKOExtendedCompanyKeyCompletedEvent3;
                do {
                    IsTKOExtendedCompanyKeyCompletedEvent3 = IsTKOExtendedCompanyKeyCompletedEvent2;
                    IsTKOExtendedCompanyKeyCompletedEventHandler IsTKOExtendedCompanyKeyCompletedEvent4 = ((IsTKOExtendedCompanyKeyCompletedEventHandler)(System.Delegate.Remove(IsTKOExtendedCompanyKeyCompletedEvent3, value)));
                    IsTKOExtendedCompanyKeyCompletedEvent2 = System.Threading.Interlocked.CompareExchange(ref this.dv, IsTKOExtendedCompanyKeyCompletedEvent4, IsTKOExtendedCompanyKeyCompletedEvent3);
                }
                    while (!object.ReferenceEquals(IsTKOExtendedCompanyKeyCompletedEvent2, IsTKOExtendedCompanyKeyCompletedEvent3));
            }
        }
        
        public event GetLocalCodesCompletedEventHandler GetLocalCodesCompleted {
            add {
                GetLocalCodesCompletedEventHandler GetLocalCodesCompletedEvent2 = this.dw;
                GetLocalCodesCompletedEventHandler GetLocalCodesCompletedEvent3;
                do {
                    GetLocalCodesCompletedEvent3 = GetLocalCodesCompletedEvent2;
                    GetLocalCodesCompletedEventHandler GetLocalCodesCompletedEvent4 = ((GetLocalCodesCompletedEventHandler)(System.Delegate.Combine(GetLocalCodesCompletedEvent3, value)));
                    GetLocalCodesCompletedEvent2 = System.Threading.Interlocked.CompareExchange(ref this.dw, GetLocalCodesCompletedEvent4, GetLocalCodesCompletedEvent3);
                }
                    while (!object.ReferenceEquals(GetLocalCodesCompletedEvent2, GetLocalCodesCompletedEvent3));
            }
            remove {
                GetLocalCodesCompletedEventHandler GetLocalCodesCompletedEvent2 = this.dw;
                GetLocalCodesCompletedEventHandler GetLocalCodesCompletedEvent3;
                do {
                    GetLocalCodesCompletedEvent3 = GetLocalCodesCompletedEvent2;
                    GetLocalCodesCompletedEventHandler GetLocalCodesCompletedEvent4 = ((GetLocalCodesCompletedEventHandler)(System.Delegate.Remove(GetLocalCodesCompletedEvent3, value)));
                    GetLocalCodesCompletedEvent2 = System.Threading.Interlocked.CompareExchange(ref this.dw, GetLocalCodesCompletedEvent4, GetLocalCodesCompletedEvent3);
                }
                    while (!object.ReferenceEquals(GetLocalCodesCompletedEvent2, GetLocalCodesCompletedEvent3));
            }
        }
        
        public event GetMunicipalityCodesCompletedEventHandler GetMunicipalityCodesCompleted {
            add {
                GetMunicipalityCodesCompletedEventHandler GetMunicipalityCodesCompletedEvent2 = this.dx;
                GetMunicipalityCodesCompletedEventHandler GetMunicipalityCodesCompletedEvent3;
                do {
                    GetMunicipalityCodesCompletedEvent3 = GetMunicipalityCodesCompletedEvent2;
                    GetMunicipalityCodesCompletedEventHandler GetMunicipalityCodesCompletedEvent4 = ((GetMunicipalityCodesCompletedEventHandler)(System.Delegate.Combine(GetMunicipalityCodesCompletedEvent3, value)));
                    GetMunicipalityCodesCompletedEvent2 = System.Threading.Interlocked.CompareExchange(ref this.dx, GetMunicipalityCodesCompletedEvent4, GetMunicipalityCodesCompletedEvent3);
                }
                    while (!object.ReferenceEquals(GetMunicipalityCodesCompletedEvent2, GetMunicipalityCodesCompletedEvent3));
            }
            remove {
                GetMunicipalityCodesCompletedEventHandler GetMunicipalityCodesCompletedEvent2 = this.dx;
                GetMunicipalityCodesCompletedEventHandler GetMunicipalityCodesCompletedEvent3;
                do {
                    GetMunicipalityCodesCompletedEvent3 = GetMunicipalityCodesCompletedEvent2;
                    GetMunicipalityCodesCompletedEventHandler GetMunicipalityCodesCompletedEvent4 = ((GetMunicipalityCodesCompletedEventHandler)(System.Delegate.Remove(GetMunicipalityCodesCompletedEvent3, value)));
                    GetMunicipalityCodesCompletedEvent2 = System.Threading.Interlocked.CompareExchange(ref this.dx, GetMunicipalityCodesCompletedEvent4, GetMunicipalityCodesCompletedEvent3);
                }
                    while (!object.ReferenceEquals(GetMunicipalityCodesCompletedEvent2, GetMunicipalityCodesCompletedEvent3));
            }
        }
        
        public event GetLocalityCodesCompletedEventHandler GetLocalityCodesCompleted {
            add {
                GetLocalityCodesCompletedEventHandler GetLocalityCodesCompletedEvent2 = this.dy;
                GetLocalityCodesCompletedEventHandler GetLocalityCodesCompletedEvent3;
                do {
                    GetLocalityCodesCompletedEvent3 = GetLocalityCodesCompletedEvent2;
                    GetLocalityCodesCompletedEventHandler GetLocalityCodesCompletedEvent4 = ((GetLocalityCodesCompletedEventHandler)(System.Delegate.Combine(GetLocalityCodesCompletedEvent3, value)));
                    GetLocalityCodesCompletedEvent2 = System.Threading.Interlocked.CompareExchange(ref this.dy, GetLocalityCodesCompletedEvent4, GetLocalityCodesCompletedEvent3);
                }
                    while (!object.ReferenceEquals(GetLocalityCodesCompletedEvent2, GetLocalityCodesCompletedEvent3));
            }
            remove {
                GetLocalityCodesCompletedEventHandler GetLocalityCodesCompletedEvent2 = this.dy;
                GetLocalityCodesCompletedEventHandler GetLocalityCodesCompletedEvent3;
                do {
                    GetLocalityCodesCompletedEvent3 = GetLocalityCodesCompletedEvent2;
                    GetLocalityCodesCompletedEventHandler GetLocalityCodesCompletedEvent4 = ((GetLocalityCodesCompletedEventHandler)(System.Delegate.Remove(GetLocalityCodesCompletedEvent3, value)));
                    GetLocalityCodesCompletedEvent2 = System.Threading.Interlocked.CompareExchange(ref this.dy, GetLocalityCodesCompletedEvent4, GetLocalityCodesCompletedEvent3);
                }
                    while (!object.ReferenceEquals(GetLocalityCodesCompletedEvent2, GetLocalityCodesCompletedEvent3));
            }
        }
        
        public event GetEfileOptionsFromSpecIDCompletedEventHandler GetEfileOptionsFromSpecIDCompleted {
            add {
                GetEfileOptionsFromSpecIDCompletedEventHandler GetEfileOptionsFromSpecIDCompletedEvent2 = this.dz;
                GetEfileOptionsFromSpecIDCompletedEventHandler GetEfileOptionsFromSpecIDCompletedEvent3;
                do {
                    GetEfileOptionsFromSpecIDCompletedEvent3 = GetEfileOptionsFromSpecIDCompletedEvent2;
                    GetEfileOptionsFromSpecIDCompletedEventHandler GetEfileOptionsFromSpecIDCompletedEvent4 = ((GetEfileOptionsFromSpecIDCompletedEventHandler)(System.Delegate.Combine(GetEfileOptionsFromSpecIDCompletedEvent3, value)));
                    GetEfileOptionsFromSpecIDCompletedEvent2 = System.Threading.Interlocked.CompareExchange(ref this.dz, GetEfileOptionsFromSpecIDCompletedEvent4, GetEfileOptionsFromSpecIDCompletedEvent3);
                }
                    while (!object.ReferenceEquals(GetEfileOptionsFromSpecIDCompletedEvent2, GetEfileOptionsFromSpecIDCompletedEvent3));
            }
            remove {
                GetEfileOptionsFromSpecIDCompletedEventHandler GetEfileOptionsFromSpecIDCompletedEvent2 = this.dz;
                GetEfileOptionsFromSpecIDCompletedEventHandler GetEfileOptionsFromSpecIDCompletedEvent3;
                do {
                    GetEfileOptionsFromSpecIDCompletedEvent3 = GetEfileOptionsFromSpecIDCompletedEvent2;
                    GetEfileOptionsFromSpecIDCompletedEventHandler GetEfileOptionsFromSpecIDCompletedEvent4 = ((GetEfileOptionsFromSpecIDCompletedEventHandler)(System.Delegate.Remove(GetEfileOptionsFromSpecIDCompletedEvent3, value)));
                    GetEfileOptionsFromSpecIDCompletedEvent2 = System.Threading.Interlocked.CompareExchange(ref this.dz, GetEfileOptionsFromSpecIDCompletedEvent4, GetEfileOptionsFromSpecIDCompletedEvent3);
                }
                    while (!object.ReferenceEquals(GetEfileOptionsFromSpecIDCompletedEvent2, GetEfileOptionsFromSpecIDCompletedEvent3));
            }
        }
        
        public event GetSpecGroupsCompletedEventHandler GetSpecGroupsCompleted {
            add {
                GetSpecGroupsCompletedEventHandler GetSpecGroupsCompletedEvent2 = this.eb;
                GetSpecGroupsCompletedEventHandler GetSpecGroupsCompletedEvent3;
                do {
                    GetSpecGroupsCompletedEvent3 = GetSpecGroupsCompletedEvent2;
                    GetSpecGroupsCompletedEventHandler GetSpecGroupsCompletedEvent4 = ((GetSpecGroupsCompletedEventHandler)(System.Delegate.Combine(GetSpecGroupsCompletedEvent3, value)));
                    GetSpecGroupsCompletedEvent2 = System.Threading.Interlocked.CompareExchange(ref this.eb, GetSpecGroupsCompletedEvent4, GetSpecGroupsCompletedEvent3);
                }
                    while (!object.ReferenceEquals(GetSpecGroupsCompletedEvent2, GetSpecGroupsCompletedEvent3));
            }
            remove {
                GetSpecGroupsCompletedEventHandler GetSpecGroupsCompletedEvent2 = this.eb;
                GetSpecGroupsCompletedEventHandler GetSpecGroupsCompletedEvent3;
                do {
                    GetSpecGroupsCompletedEvent3 = GetSpecGroupsCompletedEvent2;
                    GetSpecGroupsCompletedEventHandler GetSpecGroupsCompletedEvent4 = ((GetSpecGroupsCompletedEventHandler)(System.Delegate.Remove(GetSpecGroupsCompletedEvent3, value)));
                    GetSpecGroupsCompletedEvent2 = System.Threading.Interlocked.CompareExchange(ref this.eb, GetSpecGroupsCompletedEvent4, GetSpecGroupsCompletedEvent3);
                }
                    while (!object.ReferenceEquals(GetSpecGroupsCompletedEvent2, GetSpecGroupsCompletedEvent3));
            }
        }
        
        public event FederalConfiguration3CompletedEventHandler FederalConfiguration3Completed {
            add {
                FederalConfiguration3CompletedEventHandler FederalConfiguration3CompletedEvent2 = this.ec;
                FederalConfiguration3CompletedEventHandler FederalConfiguration3CompletedEvent3;
                do {
                    FederalConfiguration3CompletedEvent3 = FederalConfiguration3CompletedEvent2;
                    FederalConfiguration3CompletedEventHandler FederalConfiguration3CompletedEvent4 = ((FederalConfiguration3CompletedEventHandler)(System.Delegate.Combine(FederalConfiguration3CompletedEvent3, value)));
                    FederalConfiguration3CompletedEvent2 = System.Threading.Interlocked.CompareExchange(ref this.ec, FederalConfiguration3CompletedEvent4, FederalConfiguration3CompletedEvent3);
                }
                    while (!object.ReferenceEquals(FederalConfiguration3CompletedEvent2, FederalConfiguration3CompletedEvent3));
            }
            remove {
                FederalConfiguration3CompletedEventHandler FederalConfiguration3CompletedEvent2 = this.ec;
                FederalConfiguration3CompletedEventHandler FederalConfiguration3CompletedEvent3;
                do {
                    FederalConfiguration3CompletedEvent3 = FederalConfiguration3CompletedEvent2;
                    FederalConfiguration3CompletedEventHandler FederalConfiguration3CompletedEvent4 = ((FederalConfiguration3CompletedEventHandler)(System.Delegate.Remove(FederalConfiguration3CompletedEvent3, value)));
                    FederalConfiguration3CompletedEvent2 = System.Threading.Interlocked.CompareExchange(ref this.ec, FederalConfiguration3CompletedEvent4, FederalConfiguration3CompletedEvent3);
                }
                    while (!object.ReferenceEquals(FederalConfiguration3CompletedEvent2, FederalConfiguration3CompletedEvent3));
            }
        }
        
        public event FederalConfigurationCompletedEventHandler FederalConfigurationCompleted {
            add {
                FederalConfigurationCompletedEventHandler FederalConfigurationCompletedEvent2 = this.ed;
                FederalConfigurationCompletedEventHandler FederalConfigurationCompletedEvent3;
                do {
                    FederalConfigurationCompletedEvent3 = FederalConfigurationCompletedEvent2;
                    FederalConfigurationCompletedEventHandler FederalConfigurationCompletedEvent4 = ((FederalConfigurationCompletedEventHandler)(System.Delegate.Combine(FederalConfigurationCompletedEvent3, value)));
                    FederalConfigurationCompletedEvent2 = System.Threading.Interlocked.CompareExchange(ref this.ed, FederalConfigurationCompletedEvent4, FederalConfigurationCompletedEvent3);
                }
                    while (!object.ReferenceEquals(FederalConfigurationCompletedEvent2, FederalConfigurationCompletedEvent3));
            }
            remove {
                FederalConfigurationCompletedEventHandler FederalConfigurationCompletedEvent2 = this.ed;
                FederalConfigurationCompletedEventHandler FederalConfigurationCompletedEvent3;
                do {
                    FederalConfigurationCompletedEvent3 = FederalConfigurationCompletedEvent2;
                    FederalConfigurationCompletedEventHandler FederalConfigurationCompletedEvent4 = ((FederalConfigurationCompletedEventHandler)(System.Delegate.Remove(FederalConfigurationCompletedEvent3, value)));
                    FederalConfigurationCompletedEvent2 = System.Threading.Interlocked.CompareExchange(ref this.ed, FederalConfigurationCompletedEvent4, FederalConfigurationCompletedEvent3);
                }
                    while (!object.ReferenceEquals(FederalConfigurationCompletedEvent2, FederalConfigurationCompletedEvent3));
            }
        }
        
        public event GetEFileOptionsMediaBulkCompletedEventHandler GetEFileOptionsMediaBulkCompleted {
            add {
                GetEFileOptionsMediaBulkCompletedEventHandler GetEFileOptionsMediaBulkCompletedEvent2 = this.ee;
                GetEFileOptionsMediaBulkCompletedEventHandler GetEFileOptionsMediaBulkCompletedEvent3;
                do {
                    GetEFileOptionsMediaBulkCompletedEvent3 = GetEFileOptionsMediaBulkCompletedEvent2;
                    GetEFileOptionsMediaBulkCompletedEventHandler GetEFileOptionsMediaBulkCompletedEvent4 = ((GetEFileOptionsMediaBulkCompletedEventHandler)(System.Delegate.Combine(GetEFileOptionsMediaBulkCompletedEvent3, value)));
                    GetEFileOptionsMediaBulkCompletedEvent2 = System.Threading.Interlocked.CompareExchange(ref this.ee, GetEFileOptionsMediaBulkCompletedEvent4, GetEFileOptionsMediaBulkCompletedEvent3);
                }
                    while (!object.ReferenceEquals(GetEFileOptionsMediaBulkCompletedEvent2, GetEFileOptionsMediaBulkCompletedEvent3));
            }
            remove {
                GetEFileOptionsMediaBulkCompletedEventHandler GetEFileOptionsMediaBulkCompletedEvent2 = this.ee;
                GetEFileOptionsMediaBulkCompletedEventHandler GetEFileOptionsMediaBulkCompletedEvent3;
                do {
                    GetEFileOptionsMediaBulkCompletedEvent3 = GetEFileOptionsMediaBulkCompletedEvent2;
                    GetEFileOptionsMediaBulkCompletedEventHandler GetEFileOptionsMediaBulkCompletedEvent4 = ((GetEFileOptionsMediaBulkCompletedEventHandler)(System.Delegate.Remove(GetEFileOptionsMediaBulkCompletedEvent3, value)));
                    GetEFileOptionsMediaBulkCompletedEvent2 = System.Threading.Interlocked.CompareExchange(ref this.ee, GetEFileOptionsMediaBulkCompletedEvent4, GetEFileOptionsMediaBulkCompletedEvent3);
                }
                    while (!object.ReferenceEquals(GetEFileOptionsMediaBulkCompletedEvent2, GetEFileOptionsMediaBulkCompletedEvent3));
            }
        }
        
        public event GetInternetOptionsCompletedEventHandler GetInternetOptionsCompleted {
            add {
                GetInternetOptionsCompletedEventHandler GetInternetOptionsCompletedEvent2 = this.ef;
                GetInternetOptionsCompletedEventHandler GetInternetOptionsCompletedEvent3;
                do {
                    GetInternetOptionsCompletedEvent3 = GetInternetOptionsCompletedEvent2;
                    GetInternetOptionsCompletedEventHandler GetInternetOptionsCompletedEvent4 = ((GetInternetOptionsCompletedEventHandler)(System.Delegate.Combine(GetInternetOptionsCompletedEvent3, value)));
                    GetInternetOptionsCompletedEvent2 = System.Threading.Interlocked.CompareExchange(ref this.ef, GetInternetOptionsCompletedEvent4, GetInternetOptionsCompletedEvent3);
                }
                    while (!object.ReferenceEquals(GetInternetOptionsCompletedEvent2, GetInternetOptionsCompletedEvent3));
            }
            remove {
                GetInternetOptionsCompletedEventHandler GetInternetOptionsCompletedEvent2 = this.ef;
                GetInternetOptionsCompletedEventHandler GetInternetOptionsCompletedEvent3;
                do {
                    GetInternetOptionsCompletedEvent3 = GetInternetOptionsCompletedEvent2;
                    GetInternetOptionsCompletedEventHandler GetInternetOptionsCompletedEvent4 = ((GetInternetOptionsCompletedEventHandler)(System.Delegate.Remove(GetInternetOptionsCompletedEvent3, value)));
                    GetInternetOptionsCompletedEvent2 = System.Threading.Interlocked.CompareExchange(ref this.ef, GetInternetOptionsCompletedEvent4, GetInternetOptionsCompletedEvent3);
                }
                    while (!object.ReferenceEquals(GetInternetOptionsCompletedEvent2, GetInternetOptionsCompletedEvent3));
            }
        }
        
        public event GetEFileOptionsInternetBulkCompletedEventHandler GetEFileOptionsInternetBulkCompleted {
            add {
                GetEFileOptionsInternetBulkCompletedEventHandler GetEFileOptionsInternetBulkCompletedEvent2 = this.eg;
                GetEFileOptionsInternetBulkCompletedEventHandler GetEFileOptionsInternetBulkCompletedEvent3;
                do {
                    GetEFileOptionsInternetBulkCompletedEvent3 = GetEFileOptionsInternetBulkCompletedEvent2;
                    GetEFileOptionsInternetBulkCompletedEventHandler GetEFileOptionsInternetBulkCompletedEvent4 = ((GetEFileOptionsInternetBulkCompletedEventHandler)(System.Delegate.Combine(GetEFileOptionsInternetBulkCompletedEvent3, value)));
                    GetEFileOptionsInternetBulkCompletedEvent2 = System.Threading.Interlocked.CompareExchange(ref this.eg, GetEFileOptionsInternetBulkCompletedEvent4, GetEFileOptionsInternetBulkCompletedEvent3);
                }
                    while (!object.ReferenceEquals(GetEFileOptionsInternetBulkCompletedEvent2, GetEFileOptionsInternetBulkCompletedEvent3));
            }
            remove {
                GetEFileOptionsInternetBulkCompletedEventHandler GetEFileOptionsInternetBulkCompletedEvent2 = this.eg;
                GetEFileOptionsInternetBulkCompletedEventHandler GetEFileOptionsInternetBulkCompletedEvent3;
                do {
                    GetEFileOptionsInternetBulkCompletedEvent3 = GetEFileOptionsInternetBulkCompletedEvent2;
                    GetEFileOptionsInternetBulkCompletedEventHandler GetEFileOptionsInternetBulkCompletedEvent4 = ((GetEFileOptionsInternetBulkCompletedEventHandler)(System.Delegate.Remove(GetEFileOptionsInternetBulkCompletedEvent3, value)));
                    GetEFileOptionsInternetBulkCompletedEvent2 = System.Threading.Interlocked.CompareExchange(ref this.eg, GetEFileOptionsInternetBulkCompletedEvent4, GetEFileOptionsInternetBulkCompletedEvent3);
                }
                    while (!object.ReferenceEquals(GetEFileOptionsInternetBulkCompletedEvent2, GetEFileOptionsInternetBulkCompletedEvent3));
            }
        }
        
        public event GetTCCInfoCompletedEventHandler GetTCCInfoCompleted {
            add {
                GetTCCInfoCompletedEventHandler GetTCCInfoCompletedEvent2 = this.eh;
                GetTCCInfoCompletedEventHandler GetTCCInfoCompletedEvent3;
                do {
                    GetTCCInfoCompletedEvent3 = GetTCCInfoCompletedEvent2;
                    GetTCCInfoCompletedEventHandler GetTCCInfoCompletedEvent4 = ((GetTCCInfoCompletedEventHandler)(System.Delegate.Combine(GetTCCInfoCompletedEvent3, value)));
                    GetTCCInfoCompletedEvent2 = System.Threading.Interlocked.CompareExchange(ref this.eh, GetTCCInfoCompletedEvent4, GetTCCInfoCompletedEvent3);
                }
                    while (!object.ReferenceEquals(GetTCCInfoCompletedEvent2, GetTCCInfoCompletedEvent3));
            }
            remove {
                GetTCCInfoCompletedEventHandler GetTCCInfoCompletedEvent2 = this.eh;
                GetTCCInfoCompletedEventHandler GetTCCInfoCompletedEvent3;
                do {
                    GetTCCInfoCompletedEvent3 = GetTCCInfoCompletedEvent2;
                    GetTCCInfoCompletedEventHandler GetTCCInfoCompletedEvent4 = ((GetTCCInfoCompletedEventHandler)(System.Delegate.Remove(GetTCCInfoCompletedEvent3, value)));
                    GetTCCInfoCompletedEvent2 = System.Threading.Interlocked.CompareExchange(ref this.eh, GetTCCInfoCompletedEvent4, GetTCCInfoCompletedEvent3);
                }
                    while (!object.ReferenceEquals(GetTCCInfoCompletedEvent2, GetTCCInfoCompletedEvent3));
            }
        }
        
        public event GetFireTCCCompletedEventHandler GetFireTCCCompleted {
            add {
                GetFireTCCCompletedEventHandler GetFireTCCCompletedEvent2 = this.ei;
                GetFireTCCCompletedEventHandler GetFireTCCCompletedEvent3;
                do {
                    GetFireTCCCompletedEvent3 = GetFireTCCCompletedEvent2;
                    GetFireTCCCompletedEventHandler GetFireTCCCompletedEvent4 = ((GetFireTCCCompletedEventHandler)(System.Delegate.Combine(GetFireTCCCompletedEvent3, value)));
                    GetFireTCCCompletedEvent2 = System.Threading.Interlocked.CompareExchange(ref this.ei, GetFireTCCCompletedEvent4, GetFireTCCCompletedEvent3);
                }
                    while (!object.ReferenceEquals(GetFireTCCCompletedEvent2, GetFireTCCCompletedEvent3));
            }
            remove {
                GetFireTCCCompletedEventHandler GetFireTCCCompletedEvent2 = this.ei;
                GetFireTCCCompletedEventHandler GetFireTCCCompletedEvent3;
                do {
                    GetFireTCCCompletedEvent3 = GetFireTCCCompletedEvent2;
                    GetFireTCCCompletedEventHandler GetFireTCCCompletedEvent4 = ((GetFireTCCCompletedEventHandler)(System.Delegate.Remove(GetFireTCCCompletedEvent3, value)));
                    GetFireTCCCompletedEvent2 = System.Threading.Interlocked.CompareExchange(ref this.ei, GetFireTCCCompletedEvent4, GetFireTCCCompletedEvent3);
                }
                    while (!object.ReferenceEquals(GetFireTCCCompletedEvent2, GetFireTCCCompletedEvent3));
            }
        }
        
        public event Get8027TCCInfoCompletedEventHandler Get8027TCCInfoCompleted {
            add {
                Get8027TCCInfoCompletedEventHandler Get8027TCCInfoCompletedEvent2 = this.ej;
                Get8027TCCInfoCompletedEventHandler Get8027TCCInfoCompletedEvent3;
                do {
                    Get8027TCCInfoCompletedEvent3 = Get8027TCCInfoCompletedEvent2;
                    Get8027TCCInfoCompletedEventHandler Get8027TCCInfoCompletedEvent4 = ((Get8027TCCInfoCompletedEventHandler)(System.Delegate.Combine(Get8027TCCInfoCompletedEvent3, value)));
                    Get8027TCCInfoCompletedEvent2 = System.Threading.Interlocked.CompareExchange(ref this.ej, Get8027TCCInfoCompletedEvent4, Get8027TCCInfoCompletedEvent3);
                }
                    while (!object.ReferenceEquals(Get8027TCCInfoCompletedEvent2, Get8027TCCInfoCompletedEvent3));
            }
            remove {
                Get8027TCCInfoCompletedEventHandler Get8027TCCInfoCompletedEvent2 = this.ej;
                Get8027TCCInfoCompletedEventHandler Get8027TCCInfoCompletedEvent3;
                do {
                    Get8027TCCInfoCompletedEvent3 = Get8027TCCInfoCompletedEvent2;
                    Get8027TCCInfoCompletedEventHandler Get8027TCCInfoCompletedEvent4 = ((Get8027TCCInfoCompletedEventHandler)(System.Delegate.Remove(Get8027TCCInfoCompletedEvent3, value)));
                    Get8027TCCInfoCompletedEvent2 = System.Threading.Interlocked.CompareExchange(ref this.ej, Get8027TCCInfoCompletedEvent4, Get8027TCCInfoCompletedEvent3);
                }
                    while (!object.ReferenceEquals(Get8027TCCInfoCompletedEvent2, Get8027TCCInfoCompletedEvent3));
            }
        }
        
        public event Get1042TCCInfoCompletedEventHandler Get1042TCCInfoCompleted {
            add {
                Get1042TCCInfoCompletedEventHandler Get1042TCCInfoCompletedEvent2 = this.ek;
                Get1042TCCInfoCompletedEventHandler Get1042TCCInfoCompletedEvent3;
                do {
                    Get1042TCCInfoCompletedEvent3 = Get1042TCCInfoCompletedEvent2;
                    Get1042TCCInfoCompletedEventHandler Get1042TCCInfoCompletedEvent4 = ((Get1042TCCInfoCompletedEventHandler)(System.Delegate.Combine(Get1042TCCInfoCompletedEvent3, value)));
                    Get1042TCCInfoCompletedEvent2 = System.Threading.Interlocked.CompareExchange(ref this.ek, Get1042TCCInfoCompletedEvent4, Get1042TCCInfoCompletedEvent3);
                }
                    while (!object.ReferenceEquals(Get1042TCCInfoCompletedEvent2, Get1042TCCInfoCompletedEvent3));
            }
            remove {
                Get1042TCCInfoCompletedEventHandler Get1042TCCInfoCompletedEvent2 = this.ek;
                Get1042TCCInfoCompletedEventHandler Get1042TCCInfoCompletedEvent3;
                do {
                    Get1042TCCInfoCompletedEvent3 = Get1042TCCInfoCompletedEvent2;
                    Get1042TCCInfoCompletedEventHandler Get1042TCCInfoCompletedEvent4 = ((Get1042TCCInfoCompletedEventHandler)(System.Delegate.Remove(Get1042TCCInfoCompletedEvent3, value)));
                    Get1042TCCInfoCompletedEvent2 = System.Threading.Interlocked.CompareExchange(ref this.ek, Get1042TCCInfoCompletedEvent4, Get1042TCCInfoCompletedEvent3);
                }
                    while (!object.ReferenceEquals(Get1042TCCInfoCompletedEvent2, Get1042TCCInfoCompletedEvent3));
            }
        }
        
        public event GetAuthorizedSpecInfosCompletedEventHandler GetAuthorizedSpecInfosCompleted {
            add {
                GetAuthorizedSpecInfosCompletedEventHandler GetAuthorizedSpecInfosCompletedEvent2 = this.el;
                GetAuthorizedSpecInfosCompletedEventHandler GetAuthorizedSpecInfosCompletedEvent3;
                do {
                    GetAuthorizedSpecInfosCompletedEvent3 = GetAuthorizedSpecInfosCompletedEvent2;
                    GetAuthorizedSpecInfosCompletedEventHandler GetAuthorizedSpecInfosCompletedEvent4 = ((GetAuthorizedSpecInfosCompletedEventHandler)(System.Delegate.Combine(GetAuthorizedSpecInfosCompletedEvent3, value)));
                    GetAuthorizedSpecInfosCompletedEvent2 = System.Threading.Interlocked.CompareExchange(ref this.el, GetAuthorizedSpecInfosCompletedEvent4, GetAuthorizedSpecInfosCompletedEvent3);
                }
                    while (!object.ReferenceEquals(GetAuthorizedSpecInfosCompletedEvent2, GetAuthorizedSpecInfosCompletedEvent3));
            }
            remove {
                GetAuthorizedSpecInfosCompletedEventHandler GetAuthorizedSpecInfosCompletedEvent2 = this.el;
                GetAuthorizedSpecInfosCompletedEventHandler GetAuthorizedSpecInfosCompletedEvent3;
                do {
                    GetAuthorizedSpecInfosCompletedEvent3 = GetAuthorizedSpecInfosCompletedEvent2;
                    GetAuthorizedSpecInfosCompletedEventHandler GetAuthorizedSpecInfosCompletedEvent4 = ((GetAuthorizedSpecInfosCompletedEventHandler)(System.Delegate.Remove(GetAuthorizedSpecInfosCompletedEvent3, value)));
                    GetAuthorizedSpecInfosCompletedEvent2 = System.Threading.Interlocked.CompareExchange(ref this.el, GetAuthorizedSpecInfosCompletedEvent4, GetAuthorizedSpecInfosCompletedEvent3);
                }
                    while (!object.ReferenceEquals(GetAuthorizedSpecInfosCompletedEvent2, GetAuthorizedSpecInfosCompletedEvent3));
            }
        }
        
        public event GetFormSpecGroupCompletedEventHandler GetFormSpecGroupCompleted {
            add {
                GetFormSpecGroupCompletedEventHandler GetFormSpecGroupCompletedEvent2 = this.em;
                GetFormSpecGroupCompletedEventHandler GetFormSpecGroupCompletedEvent3;
                do {
                    GetFormSpecGroupCompletedEvent3 = GetFormSpecGroupCompletedEvent2;
                    GetFormSpecGroupCompletedEventHandler GetFormSpecGroupCompletedEvent4 = ((GetFormSpecGroupCompletedEventHandler)(System.Delegate.Combine(GetFormSpecGroupCompletedEvent3, value)));
                    GetFormSpecGroupCompletedEvent2 = System.Threading.Interlocked.CompareExchange(ref this.em, GetFormSpecGroupCompletedEvent4, GetFormSpecGroupCompletedEvent3);
                }
                    while (!object.ReferenceEquals(GetFormSpecGroupCompletedEvent2, GetFormSpecGroupCompletedEvent3));
            }
            remove {
                GetFormSpecGroupCompletedEventHandler GetFormSpecGroupCompletedEvent2 = this.em;
                GetFormSpecGroupCompletedEventHandler GetFormSpecGroupCompletedEvent3;
                do {
                    GetFormSpecGroupCompletedEvent3 = GetFormSpecGroupCompletedEvent2;
                    GetFormSpecGroupCompletedEventHandler GetFormSpecGroupCompletedEvent4 = ((GetFormSpecGroupCompletedEventHandler)(System.Delegate.Remove(GetFormSpecGroupCompletedEvent3, value)));
                    GetFormSpecGroupCompletedEvent2 = System.Threading.Interlocked.CompareExchange(ref this.em, GetFormSpecGroupCompletedEvent4, GetFormSpecGroupCompletedEvent3);
                }
                    while (!object.ReferenceEquals(GetFormSpecGroupCompletedEvent2, GetFormSpecGroupCompletedEvent3));
            }
        }
        
        public event GetFormSpecInfoWSCompletedEventHandler GetFormSpecInfoWSCompleted {
            add {
                GetFormSpecInfoWSCompletedEventHandler GetFormSpecInfoWSCompletedEvent2 = this.en;
                GetFormSpecInfoWSCompletedEventHandler GetFormSpecInfoWSCompletedEvent3;
                do {
                    GetFormSpecInfoWSCompletedEvent3 = GetFormSpecInfoWSCompletedEvent2;
                    GetFormSpecInfoWSCompletedEventHandler GetFormSpecInfoWSCompletedEvent4 = ((GetFormSpecInfoWSCompletedEventHandler)(System.Delegate.Combine(GetFormSpecInfoWSCompletedEvent3, value)));
                    GetFormSpecInfoWSCompletedEvent2 = System.Threading.Interlocked.CompareExchange(ref this.en, GetFormSpecInfoWSCompletedEvent4, GetFormSpecInfoWSCompletedEvent3);
                }
                    while (!object.ReferenceEquals(GetFormSpecInfoWSCompletedEvent2, GetFormSpecInfoWSCompletedEvent3));
            }
            remove {
                GetFormSpecInfoWSCompletedEventHandler GetFormSpecInfoWSCompletedEvent2 = this.en;
                GetFormSpecInfoWSCompletedEventHandler GetFormSpecInfoWSCompletedEvent3;
                do {
                    GetFormSpecInfoWSCompletedEvent3 = GetFormSpecInfoWSCompletedEvent2;
                    GetFormSpecInfoWSCompletedEventHandler GetFormSpecInfoWSCompletedEvent4 = ((GetFormSpecInfoWSCompletedEventHandler)(System.Delegate.Remove(GetFormSpecInfoWSCompletedEvent3, value)));
                    GetFormSpecInfoWSCompletedEvent2 = System.Threading.Interlocked.CompareExchange(ref this.en, GetFormSpecInfoWSCompletedEvent4, GetFormSpecInfoWSCompletedEvent3);
                }
                    while (!object.ReferenceEquals(GetFormSpecInfoWSCompletedEvent2, GetFormSpecInfoWSCompletedEvent3));
            }
        }
        
        public event GetSpecInfoCompletedEventHandler GetSpecInfoCompleted {
            add {
                GetSpecInfoCompletedEventHandler GetSpecInfoCompletedEvent2 = this.eo;
                GetSpecInfoCompletedEventHandler GetSpecInfoCompletedEvent3;
                do {
                    GetSpecInfoCompletedEvent3 = GetSpecInfoCompletedEvent2;
                    GetSpecInfoCompletedEventHandler GetSpecInfoCompletedEvent4 = ((GetSpecInfoCompletedEventHandler)(System.Delegate.Combine(GetSpecInfoCompletedEvent3, value)));
                    GetSpecInfoCompletedEvent2 = System.Threading.Interlocked.CompareExchange(ref this.eo, GetSpecInfoCompletedEvent4, GetSpecInfoCompletedEvent3);
                }
                    while (!object.ReferenceEquals(GetSpecInfoCompletedEvent2, GetSpecInfoCompletedEvent3));
            }
            remove {
                GetSpecInfoCompletedEventHandler GetSpecInfoCompletedEvent2 = this.eo;
                GetSpecInfoCompletedEventHandler GetSpecInfoCompletedEvent3;
                do {
                    GetSpecInfoCompletedEvent3 = GetSpecInfoCompletedEvent2;
                    GetSpecInfoCompletedEventHandler GetSpecInfoCompletedEvent4 = ((GetSpecInfoCompletedEventHandler)(System.Delegate.Remove(GetSpecInfoCompletedEvent3, value)));
                    GetSpecInfoCompletedEvent2 = System.Threading.Interlocked.CompareExchange(ref this.eo, GetSpecInfoCompletedEvent4, GetSpecInfoCompletedEvent3);
                }
                    while (!object.ReferenceEquals(GetSpecInfoCompletedEvent2, GetSpecInfoCompletedEvent3));
            }
        }
        
        public event GetAvailableSubmitterInfosCompletedEventHandler GetAvailableSubmitterInfosCompleted {
            add {
                GetAvailableSubmitterInfosCompletedEventHandler GetAvailableSubmitterInfosCompletedEvent2 = this.ep;
                GetAvailableSubmitterInfosCompletedEventHandler GetAvailableSubmitterInfosCompletedEvent3;
                do {
                    GetAvailableSubmitterInfosCompletedEvent3 = GetAvailableSubmitterInfosCompletedEvent2;
                    GetAvailableSubmitterInfosCompletedEventHandler GetAvailableSubmitterInfosCompletedEvent4 = ((GetAvailableSubmitterInfosCompletedEventHandler)(System.Delegate.Combine(GetAvailableSubmitterInfosCompletedEvent3, value)));
                    GetAvailableSubmitterInfosCompletedEvent2 = System.Threading.Interlocked.CompareExchange(ref this.ep, GetAvailableSubmitterInfosCompletedEvent4, GetAvailableSubmitterInfosCompletedEvent3);
                }
                    while (!object.ReferenceEquals(GetAvailableSubmitterInfosCompletedEvent2, GetAvailableSubmitterInfosCompletedEvent3));
            }
            remove {
                GetAvailableSubmitterInfosCompletedEventHandler GetAvailableSubmitterInfosCompletedEvent2 = this.ep;
                GetAvailableSubmitterInfosCompletedEventHandler GetAvailableSubmitterInfosCompletedEvent3;
                do {
                    GetAvailableSubmitterInfosCompletedEvent3 = GetAvailableSubmitterInfosCompletedEvent2;
                    GetAvailableSubmitterInfosCompletedEventHandler GetAvailableSubmitterInfosCompletedEvent4 = ((GetAvailableSubmitterInfosCompletedEventHandler)(System.Delegate.Remove(GetAvailableSubmitterInfosCompletedEvent3, value)));
                    GetAvailableSubmitterInfosCompletedEvent2 = System.Threading.Interlocked.CompareExchange(ref this.ep, GetAvailableSubmitterInfosCompletedEvent4, GetAvailableSubmitterInfosCompletedEvent3);
                }
                    while (!object.ReferenceEquals(GetAvailableSubmitterInfosCompletedEvent2, GetAvailableSubmitterInfosCompletedEvent3));
            }
        }
        
        public event GetAgencyInfoFromSpecAndFormatCompletedEventHandler GetAgencyInfoFromSpecAndFormatCompleted {
            add {
                GetAgencyInfoFromSpecAndFormatCompletedEventHandler GetAgencyInfoFromSpecAndFormatCompletedEvent2 = this.eq;
                GetAgencyInfoFromSpecAndFormatCompletedEventHandler GetAgencyInfoFromSpecAndFormatCompletedEvent3;
                do {
                    GetAgencyInfoFromSpecAndFormatCompletedEvent3 = GetAgencyInfoFromSpecAndFormatCompletedEvent2;
                    GetAgencyInfoFromSpecAndFormatCompletedEventHandler GetAgencyInfoFromSpecAndFormatCompletedEvent4 = ((GetAgencyInfoFromSpecAndFormatCompletedEventHandler)(System.Delegate.Combine(GetAgencyInfoFromSpecAndFormatCompletedEvent3, value)));
                    GetAgencyInfoFromSpecAndFormatCompletedEvent2 = System.Threading.Interlocked.CompareExchange(ref this.eq, GetAgencyInfoFromSpecAndFormatCompletedEvent4, GetAgencyInfoFromSpecAndFormatCompletedEvent3);
                }
                    while (!object.ReferenceEquals(GetAgencyInfoFromSpecAndFormatCompletedEvent2, GetAgencyInfoFromSpecAndFormatCompletedEvent3));
            }
            remove {
                GetAgencyInfoFromSpecAndFormatCompletedEventHandler GetAgencyInfoFromSpecAndFormatCompletedEvent2 = this.eq;
                GetAgencyInfoFromSpecAndFormatCompletedEventHandler GetAgencyInfoFromSpecAndFormatCompletedEvent3;
                do {
                    GetAgencyInfoFromSpecAndFormatCompletedEvent3 = GetAgencyInfoFromSpecAndFormatCompletedEvent2;
                    GetAgencyInfoFromSpecAndFormatCompletedEventHandler GetAgencyInfoFromSpecAndFormatCompletedEvent4 = ((GetAgencyInfoFromSpecAndFormatCompletedEventHandler)(System.Delegate.Remove(GetAgencyInfoFromSpecAndFormatCompletedEvent3, value)));
                    GetAgencyInfoFromSpecAndFormatCompletedEvent2 = System.Threading.Interlocked.CompareExchange(ref this.eq, GetAgencyInfoFromSpecAndFormatCompletedEvent4, GetAgencyInfoFromSpecAndFormatCompletedEvent3);
                }
                    while (!object.ReferenceEquals(GetAgencyInfoFromSpecAndFormatCompletedEvent2, GetAgencyInfoFromSpecAndFormatCompletedEvent3));
            }
        }
        
        public event GetEPayInformationCompletedEventHandler GetEPayInformationCompleted {
            add {
                GetEPayInformationCompletedEventHandler GetEPayInformationCompletedEvent2 = this.er;
                GetEPayInformationCompletedEventHandler GetEPayInformationCompletedEvent3;
                do {
                    GetEPayInformationCompletedEvent3 = GetEPayInformationCompletedEvent2;
                    GetEPayInformationCompletedEventHandler GetEPayInformationCompletedEvent4 = ((GetEPayInformationCompletedEventHandler)(System.Delegate.Combine(GetEPayInformationCompletedEvent3, value)));
                    GetEPayInformationCompletedEvent2 = System.Threading.Interlocked.CompareExchange(ref this.er, GetEPayInformationCompletedEvent4, GetEPayInformationCompletedEvent3);
                }
                    while (!object.ReferenceEquals(GetEPayInformationCompletedEvent2, GetEPayInformationCompletedEvent3));
            }
            remove {
                GetEPayInformationCompletedEventHandler GetEPayInformationCompletedEvent2 = this.er;
                GetEPayInformationCompletedEventHandler GetEPayInformationCompletedEvent3;
                do {
                    GetEPayInformationCompletedEvent3 = GetEPayInformationCompletedEvent2;
                    GetEPayInformationCompletedEventHandler GetEPayInformationCompletedEvent4 = ((GetEPayInformationCompletedEventHandler)(System.Delegate.Remove(GetEPayInformationCompletedEvent3, value)));
                    GetEPayInformationCompletedEvent2 = System.Threading.Interlocked.CompareExchange(ref this.er, GetEPayInformationCompletedEvent4, GetEPayInformationCompletedEvent3);
                }
                    while (!object.ReferenceEquals(GetEPayInformationCompletedEvent2, GetEPayInformationCompletedEvent3));
            }
        }
    }
}
