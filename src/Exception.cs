namespace Bralerio.AppServices.Exception
{
    /// <summary>
    /// The application's own exception, thrown where a report request is missing or invalid.
    /// </summary>
    public class Exception : System.Exception
    {
        public Exception(string message) : base(message)
        {
        }
    }
}
