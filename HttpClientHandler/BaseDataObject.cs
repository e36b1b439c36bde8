/*
 * Holds a ResponseDataObject describing the outcome of a fetch.
 */
namespace HttpClientHandler
{
    public class BaseDataObject
    {
        public BaseDataObject()
        {
         
        }

        public ResponseDataObject Response { get; set; }
    }
}
