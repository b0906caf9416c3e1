using System;
using System.Collections.Generic;
using System.Linq;
using Melbenex.Collections;

namespace Melbenex.Acquisitions.Serialization
{
	/// <summary>
	/// A serializable segment.
	/// </summary>
	[ProtoBuf.ProtoContract]
    [ProtoBuf.ProtoInclude(4, typeof(ProtobufVar))]
    class ProtobufSeg
    {
        public ProtobufSeg() => Data = new List<double>();

        public ProtobufSeg(IVariableSegment<double> template)
        {
            if (template is null)
            {
                throw new ArgumentNullException(nameof(template));
            }
            // Start times are stored as UTC ticks, so local and UTC inputs are comparable after
            // reading.
            StartTime = template.StartTime.ToUniversalTime().Ticks;
            SamplingTime = template.SamplingTime.Ticks;
            // The segment itself is kept as data and enumerated only when serialized.
            Data = template;
        }

        /// <summary>
        /// Gets and sets the start time.
        /// </summary>
		[ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long StartTime { get; set; }

        /// <summary>
        /// Gets and sets the sampling time.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = true)]
        public long SamplingTime { get; set; }

        /// <summary>
        /// Gets and sets the sampled data.
        /// </summary>
        [ProtoBuf.ProtoMember(3)]
        public IEnumerable<double> Data { get; set; }
    }

    /// <summary>
    /// A serializable variable (also called "device data").
    /// </summary>
    [ProtoBuf.ProtoContract]
    sealed class ProtobufVar : ProtobufSeg
    {
        public ProtobufVar() { }

        /// <summary>
        /// Creates a <see cref="ProtobufVar"/> object for the specified variable.
        /// </summary>
        /// <param name="template">The variable to access data from.</param>
        public ProtobufVar(IVariable<double> template)
            : base(template)
        {
            Info = new Info(template.Info);
            IsRegular = template.IsRegular;
            // A regular variable stores itself as its single segment; with AsReference this is
            // written once, not duplicated.
            Segments = IsRegular
                ? new ProtobufSeg[] { this }
                : template.Segments.Select(segment => new ProtobufSeg(segment)).ToArray();

        }

        /// <summary>
        /// Gets and sets the info.
        /// </summary>
        [ProtoBuf.ProtoMember(1)]
        public Info Info { get; set; }

        /// <summary>
        /// Gets and sets the flag indicating whether this variable is regular.
        /// </summary>
        [ProtoBuf.ProtoMember(2)]
        public bool IsRegular { get; set; }

        /// <summary>
        /// Gets and sets the segments.
        /// </summary>
        [ProtoBuf.ProtoMember(3, AsReference = true)]
        public IEnumerable<ProtobufSeg> Segments { get; set; }
    }

    /// <summary>
    /// Object display data.
    /// </summary>
    [ProtoBuf.ProtoContract]
    sealed class Info : IVariableInfo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Info"/> class.
        /// </summary>
        public Info() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="Info"/> class using the specified information.
        /// </summary>
        /// <param name="template">The template to take the information from.</param>
        public Info(IVariableInfo template)
        {
            var address = template.Address;
            // Missing address, name or unit are written as empty strings.
            Address = address != null ? address.ToString() : string.Empty;
            Name = (template.Name ?? string.Empty).ToString();
            Unit = (template.Unit ?? string.Empty).ToString();
        }

        /// <summary>
        /// Gets and sets the address of an object.
        /// </summary>
        [ProtoBuf.ProtoMember(1)]
        public string Address { get; set; }

        /// <summary>
        /// Gets and sets the display name of an object.
        /// </summary>
        [ProtoBuf.ProtoMember(2)]
        public string Name { get; set; }

        /// <summary>
        /// Gets and sets the unit of an object.
        /// </summary>
        [ProtoBuf.ProtoMember(3)]
        public string Unit { get; set; }

        object IVariableInfo.Name => Name;

        object IVariableInfo.Unit => Unit;

        /// <summary>
        /// A stored address that is not an absolute URI reads back as null.
        /// </summary>
        Uri IVariableInfo.Address => Uri.TryCreate(Address, UriKind.Absolute, out Uri result) ? result : null;
    }
}
