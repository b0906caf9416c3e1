namespace Melbenex.Tam
{
    using Resources = TamResources;


    /// <summary>
    /// Holds the states of the state machine code for <see cref="TamaNode"/> of Tama, which
    /// keeps track when a Tama firmware download occurs. Enables the <see cref="TamaNode"/>
    /// to block access by any other thread while firmware download is active.
    /// </summary>
    internal class TamaNodeStateMachine
    {
        /// <summary>
        /// Handle of the download owner. Only the same object reference can end the download.
        /// </summary>
        private object _locker;

        public TamaNodeStateMachine()
        {
        }

        public TamaNodeState State { get; private set; }

        /// <summary>
        /// Both end paths share this check. Only an active download that was begun with the same
        /// handle can be ended.
        /// </summary>
        void EndDownload(object unlocker, TamaNodeState nextState)
        { lock (this)
            { if (State != TamaNodeState.Downloading)
                { throw new TamException(string.Format(Culture.Invariant,
                        TamResources.CantEndTamaDownload,
                        State));
                }
                // The handle is compared by reference, so an equal but different object is
                // refused.
                if (!ReferenceEquals(_locker, unlocker))
                { throw new TamException(Resources.CantEndTamaDownloadWithDifferentHandle);
                }
                State = nextState;
                _locker = null;
            }
        }

        /// <summary>
        /// A download can start from Initial, Verified or Unverified, so a node left Unverified by
        /// an abort can begin another one here.
        /// </summary>
        public void BeginDownload(object locker)
        { lock (this)
            { switch (State)
                { case TamaNodeState.Initial:
                    case TamaNodeState.Verified:
                    case TamaNodeState.Unverified:
                        State = TamaNodeState.Downloading;
                        _locker = locker;
                        break;
                    default:
                        throw new TamException(string.Format(Culture.Invariant,
                            TamResources.CantBeginTamaDownload,
                            State));
                }
            }
        }

        /// <summary>
        /// A successful download leaves the node Verified, which allows a later download.
        /// </summary>
        public void CompleteDownload(object unlocker)
        { EndDownload(unlocker, TamaNodeState.Verified);
        }

        /// <summary>
        /// An aborted download leaves the node Unverified.
        /// </summary>
        public void AbortDownload(object unlocker)
        { EndDownload(unlocker, TamaNodeState.Unverified);
        }
    }
}
