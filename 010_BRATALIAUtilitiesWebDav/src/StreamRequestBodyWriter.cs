using System;
using System.IO;
using System.Net;

namespace BRATALIA.Utilities.WebDav
{
  /// <summary>
  /// Sends a stream as a raw octet-stream body. The stream must support Length. It is read from its
  /// current position to its end and is not closed here.
  /// </summary>
  public class StreamRequestBodyWriter : IDavRequestBodyWriter
  {
    private Stream contentStream;

    private StreamRequestBodyWriter()
    {
    }

    public StreamRequestBodyWriter(Stream stream)
    {
      contentStream = stream;
    }

    public void Write(HttpWebRequest request)
    {
      // A null stream sends no body and sets no content headers.
      if (contentStream == null) return;

      request.ContentType = "application/octet-stream";
      request.ContentLength = contentStream.Length;

      // allocate a 8k or smaller buffer to hold the data
      int bufferLen = request.ContentLength > int.MaxValue ? 8192 : Math.Min(8192, (int)request.ContentLength);
      // An empty stream gives a zero-length buffer, so the first Read returns 0 and nothing is
      // written.
      byte[] copyBuffer = new byte[bufferLen];

      // get the destination stream where we need to write data to
      using (Stream requestStream = request.GetRequestStream())
      {
        // copy the content stream into the request stream
        int bytesRead;
        do
        {
          // read
          bytesRead = contentStream.Read(copyBuffer, 0, copyBuffer.Length);

          // write
          if (bytesRead != 0)
          {
            requestStream.Write(copyBuffer, 0, bytesRead);
          }
        } while (bytesRead != 0);
      }
    }

  }
}
