/*
 * Logic-free data holder for a Peppol result that COM clients can use: success flag, error text,
 * id and document status.
 */
using PelvaNix;
using System.Runtime.InteropServices;

namespace PelvaNix.Com
{
    [Guid("04D79F07-2C2B-4615-B3EC-13B6AC73A4BF")]
    [ProgId("PelvaNix.Com.PeppolResult")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class PeppolResult : IPeppolResult
    {
        public bool Success { get; set; }
        public string ErrorText { get; set; }
        public string Id { get; set; }
        public PeppolDocStatus DocStatus { get; set; }
    }
}
