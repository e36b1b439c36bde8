/*
 * Holds a fetched body as bytes or text alongside the inherited Response outcome.
 */
namespace HttpClientHandler
{
    public class DataBytesDataObject : BaseDataObject
    {
        public DataBytesDataObject()
        {
         
        }

        public byte[] DataBytes { get; set; }
        public string DataString { get; set; }
    }
}
