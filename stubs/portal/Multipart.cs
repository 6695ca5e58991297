// Stand-in for the web portal (sign-in and marketplace server) that TeldeNia's PortalApi calls.
// This file reads the multipart/form-data bodies of its uploads.
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace PortalStub
{
    public class Part
    {
        public string name, fileName;
        public byte[] data;
    }

    public static class Multipart
    {
        public static List<Part> Parse(string contentType, byte[] body)
        {
            var parts = new List<Part>();
            Match mb = Regex.Match(contentType ?? "", "boundary=\"?([^\";]+)\"?", RegexOptions.IgnoreCase);
            if (!mb.Success) return parts;
            byte[] delimiter = Encoding.ASCII.GetBytes("--" + mb.Groups[1].Value);
            byte[] headerEnd = Encoding.ASCII.GetBytes("\r\n\r\n");

            int pos = IndexOf(body, delimiter, 0);
            while (pos >= 0)
            {
                int start = pos + delimiter.Length;
                if (start + 1 < body.Length && body[start] == '-' && body[start + 1] == '-') break;
                start += 2;
                int next = IndexOf(body, delimiter, start);
                int headersEnd = IndexOf(body, headerEnd, start);
                if (next < 0 || headersEnd < 0 || headersEnd > next) break;

                string headers = Encoding.UTF8.GetString(body, start, headersEnd - start);
                int dataStart = headersEnd + 4, dataEnd = next - 2;
                var part = new Part { data = new byte[Math.Max(0, dataEnd - dataStart)] };
                Array.Copy(body, dataStart, part.data, 0, part.data.Length);
                foreach (string line in headers.Split(new[] { "\r\n" }, StringSplitOptions.None))
                {
                    if (!line.StartsWith("Content-Disposition:", StringComparison.OrdinalIgnoreCase)) continue;
                    part.name = Param(line, "name");
                    string encoded = Param(line, "filename\\*");
                    part.fileName = encoded != null && encoded.Contains("''")
                        ? Uri.UnescapeDataString(encoded.Substring(encoded.IndexOf("''") + 2))
                        : Param(line, "filename");
                }
                parts.Add(part);
                pos = next;
            }
            return parts;
        }

        static string Param(string header, string key)
        {
            Match m = Regex.Match(header, "[:;]\\s*" + key + "\\s*=\\s*(\"([^\"]*)\"|[^;]*)", RegexOptions.IgnoreCase);
            if (!m.Success) return null;
            return m.Groups[2].Success ? m.Groups[2].Value : m.Groups[1].Value.Trim();
        }

        static int IndexOf(byte[] data, byte[] pattern, int from)
        {
            for (int i = from; i <= data.Length - pattern.Length; i++)
            {
                int j = 0;
                while (j < pattern.Length && data[i + j] == pattern[j]) j++;
                if (j == pattern.Length) return i;
            }
            return -1;
        }
    }
}
