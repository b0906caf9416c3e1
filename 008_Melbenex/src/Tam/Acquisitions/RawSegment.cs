/*
 * Typed view of one buffer window; enumerating it delegates to the wrapped _segment, and its start
 * time, sampling time and count are fixed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Melbenex.Acquisitions;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Acquisitions {
    internal sealed partial class RawSegment : IVariableSegment<TamValue32[]> {        
        public DateTime StartTime { get; }
        public TimeSpan SamplingTime { get; }
        public int Count { get; }
        IEnumerator System.Collections.IEnumerable.GetEnumerator() => ((IEnumerable<TamValue32[]>)this).GetEnumerator();
        public IEnumerator<TamValue32[]> GetEnumerator() => _segment.GetEnumerator();
    }
}
