/*
 * Describes a register-backed variable; its address is the URL of the station identity of the
 * register's module.
 */
using System;
using Melbenex.Tam.Registers;
using Melbenex.Acquisitions;

namespace Melbenex.Tam.Acquisitions {
    internal sealed class RegisterVariableInfo : IVariableInfo {
        public ITamReadonlyRegister Register { get; }
        public object Name { get; }
        public object Unit { get; }
        public Uri Address => Register.Module.Station.StationIdentity.Url;
    }
}
