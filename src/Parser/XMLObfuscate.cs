using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;

namespace EasyControllerUtility.Parser
{
    /// <summary>
    /// Scrambles text by XOR with a repeating mask, one byte per character on write.
    /// </summary>
    public class XMLObfuscate
    {
        private const int BLOCK_SIZE = 512;

        private static List<byte> GetMask()
        {
            List<byte> mask = new List<byte>();
            mask.Add(0x00);
            mask.Add(0x00);
            mask.Add(0x00);
            mask.Add(0x00);
            mask.Add(0x00);
            mask.Add(0x00);
            mask.Add(0x00);
            mask.Add(0x00);
            mask.Add(0x00);
            mask.Add(0x00);
            mask.Add(0x00);
            return mask;
        }

        /// <summary>
        /// Writes the text as UTF-8, one masked byte per byte. Cancelling stops midway and leaves a
        /// partial file.
        /// </summary>
        public static void Write(FileStream fileStream, string xml, BackgroundWorker worker, DoWorkEventArgs e)
        {
            int i = 0;
            List<byte> mask = GetMask();
            BinaryWriter bw = new BinaryWriter(fileStream);
            foreach (byte c in Encoding.UTF8.GetBytes(xml))
            {
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    e.Result = "Annullato";
                    break;
                }

                // The mask index advances once per byte and wraps at the mask length.
                byte b = (byte) (c ^ mask[i]);
                bw.Write(b);
                if (++i >= mask.Count)
                {
                    i = 0;
                }
            }
        }

        /// <summary>
        /// Reverses Write, treating a restored byte above 126 as the lead byte of a two-byte UTF-8
        /// sequence.
        /// </summary>
        public static string Read(FileStream fileStream, BackgroundWorker worker, DoWorkEventArgs e)
        {
            Encoding enc = Encoding.UTF8;
            int i = 0;
            List<byte> mask = GetMask();
            byte[] data = new byte[2];
            byte[] b = new byte[2];
            char[] c;
            BinaryReader br = new BinaryReader(fileStream);
            // Initial capacity only; the builder grows as needed.
            StringBuilder sb = new StringBuilder(BLOCK_SIZE * 10);
            int byteCount;
            try
            {
                while (true)
                {
                    if (worker.CancellationPending)
                    {
                        e.Cancel = true;
                        e.Result = "Annullato";
                        return string.Empty;
                    }
                    byteCount = 1;

                    // The loop ends only when ReadByte passes the end of the stream and throws
                    // EndOfStreamException.
                    data[0] = br.ReadByte();
                    b[0] = (byte) (data[0] ^ mask[i]);

                    if (b[0] > 126)
                    {
                        // The second byte takes the next mask position, just as it was written.
                        if (++i >= mask.Count)
                        {
                            i = 0;
                        }
                        data[1] = br.ReadByte();
                        b[1] = (byte) (data[1] ^ mask[i]);
                        ++byteCount;
                    }

                    // Three- and four-byte UTF-8 sequences are not handled and decode wrongly.
                    c = enc.GetChars(b, 0, byteCount);
                    sb.Append(c);

                    if (++i >= mask.Count)
                    {
                        i = 0;
                    }
                }
            }
            catch (EndOfStreamException)
            {
                //nothing to do here, simply go back
            }
            catch (Exception ex)
            {
                // Other errors are only logged, and whatever text was decoded so far is still
                // returned.
                Console.WriteLine(ex.Message);
            }

            //Decode fails to strip off the garbage that is read past the
            //end of the file so scan the string backwards looking for a
            //closing XML tag and the truncate the file at that point
            bool done = false;
            // Trims trailing characters back to the last '>'; text with no '>' at all ends up
            // empty.
            while (!done && !string.IsNullOrEmpty(sb.ToString()))
            {
                int ndx = sb.Length - 1;
                if (sb[ndx] != '>')
                {
                    sb = sb.Remove(ndx, 1);
                }
                else
                {
                    done = true;
                }
            }
            return sb.ToString();
        }
    }
}
