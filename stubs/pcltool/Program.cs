// Stand-in for the outside PCL converter pcltool.exe, which can't be had here. It keeps the
// printable text of a PCL file and writes it into a plain PDF: PJL lines and PCL escape sequences
// (with the data bytes a sequence announces) are dropped, a form feed starts a new page, and the
// paper and orientation come from the "-J@PJL SET NAME=VALUE" items given with -pclcmd.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace pcltool
{
    static class Program
    {
        static int Main(string[] args)
        {
            string pclcmd = "";
            var files = new List<string>();
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "-pclcmd" && i + 1 < args.Length)
                    pclcmd = args[++i];
                else // a drive path, C:\x or C:x, stands for /x, where Mono puts the drive's root
                    files.Add(Regex.Replace(args[i], @"^[A-Za-z]:\\?", "/").Replace('\\', '/'));
            }
            if (files.Count != 2 || !File.Exists(files[0]))
            {
                Console.Error.WriteLine("pcltool: no input file" + (files.Count > 0 ? " " + files[0] : "")
                    + "; usage: pcltool [-pclcmd \"\\\"-J@PJL SET NAME=VALUE\\\" ...\"] input.pcl output.pdf");
                return 1;
            }

            var settings = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(pclcmd, @"@PJL SET [^""=]*?\b(\w+)\s*=\s*(\w+)"))
                settings[m.Groups[1].Value.ToUpperInvariant()] = m.Groups[2].Value.ToUpperInvariant();
            string paper, orientation;
            settings.TryGetValue("PAPER", out paper);
            settings.TryGetValue("ORIENTATION", out orientation);
            int width = 612, height = 792; // Letter, in points
            if (paper == "LEGAL")
                height = 1008;
            else if (paper == "A4")
            {
                width = 595;
                height = 842;
            }
            if (orientation == "LANDSCAPE")
            {
                int portraitWidth = width;
                width = height;
                height = portraitWidth;
            }

            File.WriteAllBytes(files[1], WritePdf(ReadPages(File.ReadAllBytes(files[0])), width, height));
            return 0;
        }

        /// <summary>The printable text of a PCL job, as pages of lines.</summary>
        static List<List<string>> ReadPages(byte[] data)
        {
            var pages = new List<List<string>> { new List<string>() };
            var line = new StringBuilder();
            int i = 0;
            while (i < data.Length)
            {
                byte b = data[i];
                if (b == 0x1B)
                {
                    i = SkipEscape(data, i + 1);
                    continue;
                }
                if (i + 4 <= data.Length && Encoding.ASCII.GetString(data, i, 4) == "@PJL")
                {
                    while (i < data.Length && data[i] != '\n')
                        i++;
                    i++;
                    continue;
                }
                i++;
                if (b == '\n' || (b == '\f' && line.Length > 0))
                {
                    pages[pages.Count - 1].Add(line.ToString());
                    line.Clear();
                }
                if (b == '\f')
                    pages.Add(new List<string>());
                else if (b >= 32 && b < 127)
                    line.Append((char)b);
            }
            if (line.Length > 0)
                pages[pages.Count - 1].Add(line.ToString());
            // A job that ends with a form feed has no page after it.
            if (pages.Count > 1 && pages[pages.Count - 1].Count == 0)
                pages.RemoveAt(pages.Count - 1);
            return pages;
        }

        /// <summary>Skips one escape sequence that starts at i, just after the ESC; returns where the text goes on.</summary>
        static int SkipEscape(byte[] data, int i)
        {
            if (i >= data.Length)
                return i;
            if (data[i] < 33 || data[i] > 47)
                return i + 1; // a two-character sequence, such as ESC E
            i++;
            if (i < data.Length && data[i] >= 96 && data[i] <= 126)
                i++; // the group character
            while (i < data.Length)
            {
                int count = 0;
                bool fraction = false;
                for (; i < data.Length && "+-.0123456789".IndexOf((char)data[i]) >= 0; i++)
                {
                    if (data[i] == '.')
                        fraction = true;
                    else if (data[i] >= '0' && !fraction)
                        count = count * 10 + data[i] - '0';
                }
                if (i >= data.Length)
                    break;
                byte parameter = data[i++];
                if (parameter == 'W' || parameter == 'w')
                    i += count; // the data bytes that the sequence announces
                if (parameter < 96 || parameter > 126)
                    break; // an upper-case parameter ends the sequence; lower case goes on with another
            }
            return Math.Min(i, data.Length);
        }

        static byte[] WritePdf(List<List<string>> pages, int width, int height)
        {
            var objects = new List<string> { "<< /Type /Catalog /Pages 2 0 R >>", null, "<< /Type /Font /Subtype /Type1 /BaseFont /Courier >>" };
            var kids = new StringBuilder();
            foreach (var page in pages)
            {
                var text = new StringBuilder("BT /F1 10 Tf 12 TL 36 " + (height - 36) + " Td\n");
                foreach (string line in page)
                    text.Append("(" + line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") Tj T*\n");
                text.Append("ET");
                objects.Add("<< /Length " + text.Length + " >>\nstream\n" + text + "\nendstream");
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + width + " " + height
                    + "] /Resources << /Font << /F1 3 0 R >> >> /Contents " + objects.Count + " 0 R >>");
                kids.Append(objects.Count + " 0 R ");
            }
            objects[1] = "<< /Type /Pages /Kids [" + kids + "] /Count " + pages.Count + " >>";

            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int n = 0; n < objects.Count; n++)
            {
                offsets.Add(pdf.Length);
                pdf.Append((n + 1) + " 0 obj\n" + objects[n] + "\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
            foreach (int offset in offsets)
                pdf.Append(offset.ToString("D10") + " 00000 n \n");
            pdf.Append("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            return Encoding.ASCII.GetBytes(pdf.ToString());
        }
    }
}
