// Stand-in for the game's HTTP server: reads a multipart/form-data body (the log upload of HttpManager).
using System;
using System.Collections.Generic;
using System.Text;

namespace RedPacketServer
{
    public static class Multipart
    {
        public sealed class Part
        {
            public string FileName;
            public byte[] Data;
        }

        // The parts by field name; null when the body is not multipart.
        public static Dictionary<string, Part> Parse(string contentType, byte[] body)
        {
            if (contentType == null || !contentType.StartsWith("multipart/form-data", StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }
            int at = contentType.IndexOf("boundary=", StringComparison.OrdinalIgnoreCase);
            if (at < 0)
            {
                return null;
            }
            string boundary = contentType.Substring(at + "boundary=".Length).Split(';')[0].Trim().Trim('"');
            byte[] delimiter = Encoding.ASCII.GetBytes("--" + boundary);
            byte[] headerEnd = Encoding.ASCII.GetBytes("\r\n\r\n");
            var parts = new Dictionary<string, Part>();
            int start = IndexOf(body, delimiter, 0);
            while (start >= 0)
            {
                int partStart = start + delimiter.Length + 2;
                int next = IndexOf(body, delimiter, partStart);
                int headersEnd = next < 0 ? -1 : IndexOf(body, headerEnd, partStart);
                if (headersEnd < 0 || headersEnd > next)
                {
                    break;
                }
                string headers = Encoding.UTF8.GetString(body, partStart, headersEnd - partStart);
                int dataStart = headersEnd + headerEnd.Length;
                // The data ends with CRLF before the next delimiter.
                byte[] data = new byte[Math.Max(0, next - 2 - dataStart)];
                Array.Copy(body, dataStart, data, 0, data.Length);
                string name = Attribute(headers, "name");
                if (name != null)
                {
                    parts[name] = new Part { FileName = Attribute(headers, "filename"), Data = data };
                }
                start = next;
            }
            return parts;
        }

        // name="x" or name=x in the Content-Disposition header.
        private static string Attribute(string headers, string key)
        {
            foreach (string line in headers.Split("\r\n"))
            {
                if (!line.StartsWith("Content-Disposition:", StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                foreach (string item in line.Split(';'))
                {
                    string[] pair = item.Trim().Split('=', 2);
                    if (pair.Length == 2 && pair[0] == key)
                    {
                        return pair[1].Trim('"');
                    }
                }
            }
            return null;
        }

        private static int IndexOf(byte[] data, byte[] pattern, int from)
        {
            if (from > data.Length)
            {
                return -1;
            }
            int i = data.AsSpan(from).IndexOf(pattern);
            return i < 0 ? -1 : from + i;
        }
    }
}
