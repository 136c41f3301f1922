namespace DordaVik.Helper
{
    /// <summary>
    /// Reply envelope; property names stay lowercase, likely matching serialized field names.
    /// </summary>
    internal class Response
    {
        public string errorCode { get; set; }
        public string errorMessage { get; set; }
        public object result { get; set; }
    }
}
