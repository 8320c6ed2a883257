namespace DVR.Conversion
{
    /// <summary>
    /// Base of the receiver importers; each one imports the data of its receiver in Run.
    /// </summary>
    public abstract class ImportBase
    {
        public abstract bool Run();
    }
}
