using System.Collections.Generic;
using Melbenex.Tama.Vmid5;

namespace Melbenex.Tama.Compiler {

    /// <summary>
    /// A compiled TAMA program.
    /// </summary>
    sealed class TamaProgram {

        #region Fields

        readonly string source;
        readonly uint virtualMachineID;
        /// <summary>
        /// Output order: the linker and both emitters follow this list, so offsets follow it too.
        /// </summary>
        readonly IList<TamaMethod> methods = new List<TamaMethod>(4);
        /// <summary>
        /// At most one method per task. PushMethod reports duplicates.
        /// </summary>
        readonly IDictionary<Task, TamaMethod> tasks = new Dictionary<Task, TamaMethod>();
        #endregion

        #region Constructors

        public TamaProgram(string source, uint virtualMachineID) {
            this.source = source;
            this.virtualMachineID = virtualMachineID;
        }
        #endregion

        #region Properties

        public IList<TamaMethod> Methods {
            get { return this.methods; }
        }

        public IDictionary<Task, TamaMethod> Tasks {
            get { return this.tasks; }
        }

        /// <summary>
        /// Null when no static constructor was compiled. Its entry then points at the halt at code
        /// start.
        /// </summary>
        public TamaMethod InitMethod { get; internal set; }

        /// <summary>
        /// A user provided identification of the assembly (e.g. the source of the assembly).
        /// </summary>
        /// <value>The string representing the source location of the assembly.</value>
        public string Source {
            get { return this.source; }
        }

        /// <summary>
        /// Gets the id of the supported virtual machine.
        /// </summary>
        /// <value>
        /// The virtual machine id.
        /// </value>
        public uint VirtualMachineID {
            get { return this.virtualMachineID; }
        }

        /// <summary>
        /// Gets or sets the id of the register layout the instructions work with.
        /// </summary>
        /// <value>
        /// The id of the register layout.
        /// </value>
        public uint RegisterLayoutID { get; set; }

        /// <summary>
        /// Set together with the register layout id. Below 8, opcodes above a fixed number are
        /// reported as unsupported width.
        /// </summary>
        public int RegisterAlignment { get; set; }

        /// <summary>
        /// Gets or sets the size of the space for static fields in words.
        /// </summary>
        /// <value>
        /// The size in words.
        /// </value>
        public uint StaticFieldSize { get; set; }

        /// <summary>
        /// The maximal stack size in bytes of all the methods. When a new task is started, the
        /// stack is place on top of the existing ones and has therefore always the same size.
        /// </summary>
        public uint MaximalStackSize { get; set; }
        #endregion
    }
}
