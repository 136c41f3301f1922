namespace DordaVik.Helper
{
    /// <summary>
    /// Reply envelope; property names stay lowercase, matching the reply's JSON keys.
    /// </summary>
    internal class Response
    {
        public string errorCode { get; set; }
        public string errorMessage { get; set; }
        public object result { get; set; }
    }
}
