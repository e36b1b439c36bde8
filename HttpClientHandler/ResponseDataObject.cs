/*
 * Outcome flag plus an error number and reason; GetAsync sets only IsSucceeded.
 */
namespace HttpClientHandler
{
    public class ResponseDataObject
    {
        public bool IsSucceeded;
        public int ErrorNo;
        public string ErrorReason;

        public ResponseDataObject()
        {
         
        }
    }
}
