namespace BrinoLor.ElementExtentions.Utils.CNC
{
    /// <summary>
    /// The kind of a CNC command; no kind is named by the code yet.
    /// </summary>
    public enum CncCommand
    {
    }
}
