namespace Melbenex.Tam.Acquisitions {

    /// <summary>
    /// Called to stimulate an acquisition.
    /// </summary>
    public delegate void Stimulus();
}
