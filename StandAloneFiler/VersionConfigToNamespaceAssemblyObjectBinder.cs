/*
 * Maps serialized type names to types in this assembly during deserialization. Names containing
 * "FilingInfo" map to FilingInfoType, which must be set beforehand, names containing
 * "RegistrationInfo" map to OldRegistrationInfo, and the rest are looked up by name and assembly.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Reflection;
using System.Runtime.Serialization;

namespace Syvetix.StandAloneFiler {
    sealed class VersionConfigToNamespaceAssemblyObjectBinder : System.Runtime.Serialization.SerializationBinder {
        public Type FilingInfoType;
        public override Type BindToType(string assemblyName, string typeName) {
            Type returnType = null;
            try {
                string sharedAssemblyName = Assembly.GetExecutingAssembly().FullName;

                // The names are matched as substrings, so any namespace is accepted.
                if (typeName.IndexOf("FilingInfo") != -1) {
                    returnType = FilingInfoType;
                } else if (typeName.IndexOf("RegistrationInfo") != -1) {
                    returnType = typeof(OldRegistrationInfo);
                } else {
                    returnType = Type.GetType(String.Format("{0}, {1}", typeName, assemblyName));
                }
            } catch (Exception e) {
                throw e;
            } finally {
            }



            return returnType;
        }
    }
}
