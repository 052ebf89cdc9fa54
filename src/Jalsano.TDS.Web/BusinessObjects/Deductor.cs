namespace Jalsano.TDS.BusinessObjects
{
    /// <summary>
    /// The person or company that deducts tax at source.
    /// </summary>
    public class Deductor
    {
        public string DeductorName { get; set; }
        public string TAN { get; set; }
    }
}
