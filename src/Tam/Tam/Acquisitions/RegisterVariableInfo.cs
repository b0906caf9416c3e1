/*
 * Exposes a register's name, unit and address as variable info. Each property reads the wrapped
 * register on every access.
 */
using System;
using Melbenex.Acquisitions;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Acquisitions {

    sealed class RegisterVariableInfo : IVariableInfo {

        public RegisterVariableInfo(ITamReadonlyRegister register) {
            Register = register;
        }

        public ITamReadonlyRegister Register { get; }

        public object Name => Register.Name;

        public object Unit => Register.Unit;

        public Uri Address => Register.Address;

    }

}
