/*
 * Presents two requests as one. State and termination come from whichever of the two reports the
 * lower enum value, a wait succeeds only when both waits succeed, and Abort aborts both. The
 * second request may be null, in which case every member forwards to the first.
 */
namespace Melbenex.Tam.Requests
{
    internal sealed class CombinedTamRequest
        : TamRequest
    {
        private readonly TamRequest _request1;
        private readonly TamRequest _request2;

        /// <summary>
        /// Owner and identification are taken from request1, which is dereferenced here and so must
        /// not be null.
        /// </summary>
        internal CombinedTamRequest(TamRequest request1, TamRequest request2)
            : base(request1.Owner, request1.Identification)
        {
            _request1 = request1;
            _request2 = request2;
        }

        public override TamRequestState CurrentState
            {
            get
            {
                var r2 = _request2;
                if (r2 != null)
                {
                    var s2 = r2.CurrentState;
                    var s1 = _request1.CurrentState;

                    return s2 <= s1 ? s2 : s1;
                }

                return _request1.CurrentState;
            }
        }

        public override TamRequestResolution Termination
        {
            get
            {
                var r2 = _request2;
                if (r2 != null)
                {
                    var t2 = r2.Termination;
                    var t1 = _request1.Termination;

                    return t2 <= t1 ? t2 : t1;
                }

                return _request1.Termination;
            }
        }

        public override TamRequest Successor
        {
            get
            {
                var r2 = _request2;
                if (r2 == null)
                    return _request1.Successor;

                var s2 = r2.Successor;
                if (s2 == null)
                    return _request1.Successor;

                // When both requests have successors they are paired again, so a chain of
                // replacements stays combined; otherwise whichever single successor exists is
                // returned, or null.
                var s1 = _request1.Successor;
                if (s1 != null)
                    return new CombinedTamRequest(s1, s2);

                return s2;
            }
        }

        /// <summary>
        /// The two waits run one after the other, each with the full timeout, so with 1000 ms the
        /// call can block for about 2000 ms. If the first wait returns false, the second is not
        /// started.
        /// </summary>
        public override bool WaitForExecuting(int millisecondsTimeout)
        {
            return
                _request1.WaitForExecuting(millisecondsTimeout) &&
                (_request2 == null || _request2.WaitForExecuting(millisecondsTimeout));
        }

        public override bool WaitForTermination(int millisecondsTimeout)
        {
            return
                _request1.WaitForTermination(millisecondsTimeout) &&
                (_request2 == null || _request2.WaitForTermination(millisecondsTimeout));
        }

        public override void Abort()
        {
            _request1.Abort();
            _request2?.Abort();
        }
    }
}
