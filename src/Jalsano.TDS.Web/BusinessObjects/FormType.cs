namespace Jalsano.TDS.BusinessObjects
{
    /// <summary>
    /// The TDS/TCS return form that a report is for.
    /// </summary>
    public enum FormType
    {
    }
}
