/*
 * Locates and decodes third-generation datagrams by handing the work to one request parser and one
 * reply parser, both created with this object. GetIntactDatagram scans forward from offset and
 * moves offset to the first complete datagram. UnPackage then picks a parser by the first two
 * bytes: 0x55 then 0xAA goes to the request parser, anything else to the reply parser. The size
 * limit is passed to the reply parser only.
 */
using Nova.IO.Port;
using Nova.Equipment.Protocol.TGProtocolFramework;

namespace Nova.Equipment.Protocol.TGProtocolFramework
{
    public class UnPackagerThirdGeneration : IUnPackager
    {
        /// <summary>
        /// Write-only; the value goes to the reply parser's data length limit, and request parsing
        /// keeps its own.
        /// </summary>
        public int MaxPackagSize 
        {
            set 
            { 
                if(_reply!=null)
                    _reply._maxDataLength = value; 
             } 
        }

        public CommPackageBase UnPackage(byte[] rawDatagramBuf, int offset, int datagramLength)
        {
            CommPackageBase package = null;
            // Reads two bytes at offset without checking datagramLength, so the buffer must hold
            // at least offset+2 bytes.
            if (rawDatagramBuf[offset] == 0x55 && rawDatagramBuf[offset+1] == 0xaa)
                package = _request.UnPackage(rawDatagramBuf, offset, datagramLength);
            else
                package = _reply.UnPackage(rawDatagramBuf, offset, datagramLength);
            return package;
        }
        #region IPackage Members

        public ParsePackResults GetIntactDatagram(byte[] rawDatagramBuf, ref int offset, int rawDatagramBufLength, object obj, out int findLength)
        {
            findLength = 0;
            ParsePackResults ParseResult = ParsePackResults.NoPackHeadFound;
            ParsePackResults findResult = ParsePackResults.NoPackHeadFound;
            int beststart = offset;
            // beststart is passed by ref, so a parser may move it forward before the loop's own
            // increment.
            for (; beststart < rawDatagramBufLength; beststart++)
            {
                findResult = _reply.FindPackHead(rawDatagramBuf, beststart, rawDatagramBufLength);

                if (findResult == ParsePackResults.FindedPackHeadOnly)
                {
                    ParseResult = _reply.GetIntactDatagram(rawDatagramBuf, ref beststart, rawDatagramBufLength, obj, out findLength);
                }
                else if (findResult == ParsePackResults.FindedIntactPackageWithoutTail)
                    ParseResult = findResult;
                else if (findResult == ParsePackResults.NoPackHeadFound)
                {
                    // The request header is tried only where the reply parser finds no header at
                    // this position.
                    findResult = _request.FindPackHead(rawDatagramBuf, beststart, rawDatagramBufLength);
                    if (findResult == ParsePackResults.FindedPackHeadOnly)
                    {
                        ParseResult = _request.GetIntactDatagram(rawDatagramBuf, ref beststart, rawDatagramBufLength,
                         obj, out findLength);
                    }
                    else if (findResult == ParsePackResults.FindedIntactPackageWithoutTail)
                        ParseResult = findResult;
                }
                // Any other result, such as a header without a full body, lets the scan go on from
                // the next byte.
                if (ParseResult == ParsePackResults.FindedIntactPackageEndWithTail || ParseResult == ParsePackResults.FindedIntactPackageWithoutTail)
                {
                    offset = beststart; 
                    return ParseResult;
                }
            }
            // When the scan ends, this holds the result from the last header found, and offset
            // stays unchanged.
            return ParseResult;
        }

        #endregion

        #region Filed
        private CommPackageRequestThirdGeneration _request = new CommPackageRequestThirdGeneration();
        private CommPackageReplyThirdGeneration _reply = new CommPackageReplyThirdGeneration();
        #endregion
    }
}
