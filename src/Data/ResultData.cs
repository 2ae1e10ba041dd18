/*
 * Pairs a success flag with an error message to report an operation's outcome.
 */
namespace CloudDriveWasm.Data
{
    public class ResultData
    {
        public bool Success { get; set; }
        public string ErrorMessage { get; set; }
    }
}
