using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using Melbenex.Tam.Configuration;

namespace Melbenex.Tam.Registers.Configuration.Resolving
{
    /// <summary>
    /// Represents the resolution of a <see cref="TamDeviceConfiguration"/>.
    /// </summary>
    public abstract class RegisterResolver : ReadOnlyCollection<RegisterUpdateGroup>
    {
        private readonly string _description;
        private readonly uint _registerLayoutId;

        /// <summary>
        /// Initializes a new instance of the <see cref="RegisterResolver"/> class.
        /// </summary>
        /// <param name="description">The description.</param>
        /// <param name="previousRegisterLayoutId">The RLID to be updated to.</param>
        /// <param name="registerLayoutId">The RLID after this update.</param>
        /// <param name="updateGroups">The update groups involved.</param>
        protected RegisterResolver(string description, uint previousRegisterLayoutId, uint registerLayoutId, params RegisterUpdateGroup[] updateGroups)
            : base(updateGroups)
        {
            _description = description;
            PreviousRegisterLayoutId = previousRegisterLayoutId;
            _registerLayoutId = registerLayoutId;
        }

        /// <summary>
        /// Gets the previous register layout identifier.
        /// </summary>
        /// <value>The previous register layout identifier.</value>
        public uint PreviousRegisterLayoutId { get; }

        /// <summary>
        /// Resolves the specified configuration.
        /// </summary>
        /// <param name="configuration">The configuration.</param>
        public virtual void Resolve(TamDeviceConfiguration configuration)
        {
            // Each group is resolved with the trace output indented one level, and the indent is
            // restored afterwards. An exception from any group skips both the restore and the RLID
            // update below.
            Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "Update from RLID {0} to {1}: {2}", PreviousRegisterLayoutId, _registerLayoutId, _description), "Resolve");
            Trace.IndentLevel += 1;
            foreach (var updateGroup in this)
                updateGroup.Resolve(configuration.Registers);
            Trace.IndentLevel -= 1;
            // Set only after every group has succeeded, so a failed update leaves the
            // configuration at its previous layout id.
            configuration.RegisterLayoutId = _registerLayoutId;
        }
    }
}
