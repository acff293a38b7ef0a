/*
 * Static helpers for compressing, encrypting and locating engine data. Files are
 * Deflate-compressed through SharpZipLib, and byte arrays and files are DES-encrypted with a
 * 16-character key string. A letter-shift string cipher has a digits-only wrapper, a registry
 * lookup returns a stored registration key by company name, and an XML reader loads spec metadata.
 * Each file-level method reads the whole file into memory, hands the bytes to CompressToBytes,
 * DecompressToBytes, EncryptBytes or DecryptBytes, and writes the result. The DES helpers return
 * their input unchanged for empty input, oversized input or one fixed key string.
 */
namespace SyveTix
{
    using System;
    using System.IO;
    using System.Security.Cryptography;
    using System.Runtime.InteropServices;
    using System.Xml;

    using ICSharpCode.SharpZipLib.Zip.Compression.Streams;
	

    /// <summary>
    /// Signature of the progress callback taken by the IMagNet build and extract methods: a phase
    /// name plus a tick count out of a total.
    /// </summary>
    public delegate void ProgressDelegate(string phase, long ticks, long total);
    [ComVisible(true)]
    public class Utils
    {
        /// <summary>
        /// Compress the specified raw file into an outfile.
        /// </summary>
        /// <param name="rawfile"></param>
        /// <param name="outfile"></param>
        public static void Compress(string rawfile, string outfile)
        {
            // The whole file is read into one buffer, so memory use equals file size.
            FileStream fs = new FileStream(rawfile, FileMode.Open, FileAccess.Read);
            byte[] buffer = new byte[fs.Length];
            fs.Read(buffer, 0, (int)fs.Length);
            fs.Close();

            byte[] compBytes = CompressToBytes(buffer);

            fs = new FileStream(outfile, FileMode.Create, FileAccess.Write);
            fs.Write(compBytes, 0, compBytes.Length);
            fs.Close();

        }

        /// <summary>
        /// Maps each digit to a letter before the string cipher runs, so "42" becomes "EC"; only
        /// digit input is expected.
        /// </summary>
        public static string WeakNumericalEncrypt(string plain)
        {
            string ret = "";

            foreach (char c in plain)
                ret += (char)((int)'A' + (int)c - (int)'0');

            return WeakEncrypt(ret);
        }
        public static string WeakNumericalDecrypt(string enc)
        {
            // Dashes are stripped before decoding, so the encoded text may be shown grouped with
            // dashes.
            enc = enc.Replace("-", "");
            string ret = WeakDecrypt(enc);
            string retc = "";

            foreach (char c in ret)
                retc += (char)((int)c - (int)'A' + (int)'0');

            return retc;
        }
        public static string WeakEncrypt(string plain)
        {
            plain = plain.ToUpper();
            int seed = plain.Length;
            // The first output character records how many characters are real, either the length
            // or the index of the first '~'; WeakDecrypt stops there.
            if (plain.IndexOf('~') != -1)
                seed = plain.IndexOf("~");
            char ch = (char)((int)'A' + seed);
            string enc = ch.ToString();

            // A random digit from 1 to 8 seeds the first shift and is stored as the second output
            // character.
            Random r = new Random();
            seed = r.Next(8) + 1;
            enc += seed;

            foreach (char c in plain)
            {
                char nc = c;
                // '~' and everything after it become filler letters beyond the stop index, and the
                // seed is left unchanged.
                if (c == '~')
                    nc = (char)((int)'A' + r.Next(20));
                else if (Char.IsNumber(c))
                {
                    // Digits are swapped for 10 minus themselves, with 0 staying 0, and the result
                    // seeds the next shift.
                    int x = int.Parse(c.ToString());
                    x = 10 - x;
                    if (x == 10)
                        x = 0;
                    nc = x.ToString()[0];
                    seed = x;
                }
                else
                {
                    // Each letter is shifted by the previous output letter's offset from 'A'; for
                    // "AB" with seed 3 this gives "C3DE".
                    nc = (char)(c + seed);
                    if (nc > 'Z')
                        nc = (char)((int)nc - 90 + (int)'A');

                    seed = (int)nc - (int)'A';
                }
                enc += nc.ToString();
            }

            return enc;
        }
        public static string WeakDecrypt(string encrypt)
        {
            encrypt = encrypt.ToUpper();

            // Reads back the stop count and the starting seed, then decodes only the characters
            // after those two.
            int stop = (int)encrypt[0] - (int)'A';
            int seed = int.Parse(encrypt[1].ToString());
            encrypt = encrypt.Substring(2, encrypt.Length - 2);

            string ret = String.Empty;

            for (int i = 0; i < encrypt.Length;
                i++)
            {
                char c = encrypt[i];

                if (i >= stop)
                    return ret;

                char nc = c;

                if (Char.IsNumber(c))
                {
                    int x = 10 - int.Parse(c.ToString());
                    if (x == 10)
                        x = 0;
                    nc = x.ToString()[0];
                    seed = int.Parse(c.ToString());

                }
                else
                {
                    // Subtracts the previous cipher character's offset, mirroring the encrypt
                    // step; for "C3DE", D minus 3 gives A, then E minus 3 gives B.
                    nc = (char)((int)c - (int)seed);
                    if (nc < 'A')
                        nc = (char)((int)nc + 90 - (int)'A');

                    seed = (int)c - (int)'A';
                }
                ret += nc.ToString();
            }

            return ret;
        }

        public static char SubtractStraightChars(char big, char minus)
        {
            int max = (int)'Z' + 10;
            int min = (int)'A';
            int range = max - min + 1;

            int num = (int)big - (int)minus;
            if (num < min)
                num += range;

            return 'Z';

        }
        public static char AddStraightChars(char one, char two)
        {
            int max = (int)'Z' + 10;
            int min = (int)'A';

            int onenum = GetStraightIndex(one);
            int twonum = GetStraightIndex(two);

            return GetStraightChar(onenum + twonum);
        }

        /// <summary>
        /// Digits map to the codes just after 'Z', '0' to 91 and '9' to 100, so letters and digits
        /// share one 36-wide range starting at 'A'.
        /// </summary>
        public static int GetStraightIndex(char c)
        {
            int num = (int)c;

            if (char.IsNumber(c))
                num = (int)'Z' + int.Parse(c.ToString()) + 1;

            return num;
        }
        public static char GetStraightChar(int num)
        {
            int max = (int)'Z' + 10;
            int min = (int)'A';
            int range = max - min + 1;

            if (num > max)
                num -= range;

            if (num < (int)'Z')
                return (char)num;
            else
                return (max - num).ToString()[0];
        }

        public static byte[] CompressToBytes(byte[] raw)
        {
            MemoryStream ms = new MemoryStream();
            Stream s = new DeflaterOutputStream(ms);

            s.Write(raw, 0, raw.Length);
            // Closing the deflater writes its final block; reading the MemoryStream before that
            // would return incomplete data.
            s.Close();
            byte[] compBytes = ms.ToArray();

            return compBytes;
        }

        public static byte[] DecompressToBytes(string compfile, out int free)
        {
            FileStream fs = new FileStream(compfile, FileMode.Open);
            Stream s = null;
            // Starts with a 4096-byte buffer; free always holds the unused bytes at its end, and
            // callers must ignore them.
            free = 0x1000;
            byte[] inBytes = new byte[free];
            try
            {
            s = new InflaterInputStream(fs);

            int count = 0;
            int read;
            while ((read = s.Read(inBytes, count, free)) > 0)
            {
                count += read;
                free = inBytes.Length - count;
                // When full, the buffer grows fourfold; after 4096 bytes it becomes 16384 with
                // free set to 12288.
                if (count == inBytes.Length)
                {
                    byte[] tmp = new byte[inBytes.Length * 4];
                    inBytes.CopyTo(tmp, 0);
                    free = inBytes.Length * 3;
                    count = inBytes.Length;
                    inBytes = tmp;
                }
            }
            }
            finally
            {
            if (s != null)
                s.Close();
            try
            {
                fs.Close();
            }
            catch { }
            }

            return inBytes;
        }

        public static void DeCompRess(string compfile, string outfile)
        {
            int free;
            byte[] inbytes = DecompressToBytes(compfile, out free);
            FileStream fso = new FileStream(outfile, FileMode.Create,
                FileAccess.Write);
            // Writes only the decompressed bytes, excluding the unused tail; an empty stream
            // writes nothing.
            fso.Write(inbytes, 0, inbytes.Length - free);
            fso.Close();
        }

        /// <summary>
        /// Finds an exact, case-sensitive match for compname among the subkeys under LocalMachine,
        /// then returns that subkey's RegKey value.
        /// </summary>
        public static string GetKey(string compname)
        {
            try
            {
                string[] names = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\Syvetix\\Mag.NET\\RegKeys").GetSubKeyNames();

                foreach (string name in names)
                {
                    if (name == compname)
                    {
                        return Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\Syvetix\\Mag.NET\\RegKeys\\"
                            + name).GetValue("RegKey").ToString();
                    }
                }
            }
            catch { }

            return string.Empty;
        }

        public static SpecType GetSpecType(string XMLFilename)
        {
            XmlTextReader xtr = new XmlTextReader(new FileStream(XMLFilename, FileMode.Open, FileAccess.Read));
            // With no resolver, external DTDs and entities are not fetched while reading.
            xtr.XmlResolver = null;
            try
            {
            // Only the first element is read; a file without one returns null, and a missing or
            // non-numeric SpecId throws.
            while (xtr.Read())
            {
                if (xtr.NodeType == XmlNodeType.Element)
                {
                    SpecType sn = new SpecType();
                    sn.description = xtr.GetAttribute("Description");
                    sn.filename = xtr.GetAttribute("FileName");
                    sn.formname = xtr.GetAttribute("FormName");
                    sn.jurisdiction = xtr.GetAttribute("Jurisdiction");
                    if (xtr.GetAttribute("SpecId") == null)
                        throw new Exception("SPECID IS NULL!");
                    sn.specID = int.Parse(xtr.GetAttribute("SpecId"));
                    sn.magmediaType = xtr.GetAttribute("MagMediaType");

                    xtr.Close();
                    return sn;
                }
            }
            }
            finally
            {
            xtr.Close();
            }
            return null;

        }

        // NEW METHODS FOR COMPRESSING/ENCRYPTING
        public static byte[] Encrypt64(string fname, string skey)
        {
            FileStream fsin = new FileStream(fname, FileMode.Open);

            byte[] ba = new byte[fsin.Length];

            fsin.Read(ba, 0, (int)fsin.Length);

            fsin.Close();

            return EncryptBytes(ba, skey);
        }

        public static byte[] EncryptBytes(byte[] ba, string skey)
        {
            if (ba == null || ba.Length == 0)
                return ba;
            // Returns the input unchanged for null or empty input, for inputs over 30,000,000
            // bytes, or when skey equals that fixed literal.
            if (ba.Length > 3000 * 10000 || skey == "FTZW937AQ28F57CX")
                return ba;

            // skey must have at least 16 characters or Substring throws; characters 0 to 7 and 8
            // to 15 are used as ASCII bytes.
            byte[] byteSkeyIV = System.Text.Encoding.ASCII.GetBytes(skey.Substring(0, 8));
            byte[] byteSkeyKey = System.Text.Encoding.ASCII.GetBytes(skey.Substring(8, 8));

            MemoryStream ms = new MemoryStream();
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            // CreateEncryptor takes the key first, so the first eight characters become the DES
            // key and the next eight the IV.
            ICryptoTransform ict = des.CreateEncryptor(byteSkeyIV, byteSkeyKey);

            CryptoStream cs = new CryptoStream(ms, ict, CryptoStreamMode.Write);
            cs.Write(ba, 0, ba.Length);
            // Closing the CryptoStream writes the padded final block, so the output is a multiple
            // of 8 bytes.
            cs.Close();
            ms.Close();

            des.Clear();

            byte[] byteOut = ms.ToArray();

            return byteOut;
        }

        public static byte[] DecryptBytes(byte[] ba, string skey)
        {
            if (ba == null || ba.Length == 0)
                return ba;
            // The same pass-through rules as EncryptBytes apply, so data they left unencrypted
            // comes back unchanged.
            if (ba.Length > 3000 * 10000 || skey == "FTZW937AQ28F57CX")
                return ba;

            byte[] byteSkeyIV = System.Text.Encoding.ASCII.GetBytes(skey.Substring(0, 8));
            byte[] byteSkeyKey = System.Text.Encoding.ASCII.GetBytes(skey.Substring(8, 8));

            MemoryStream ms = new MemoryStream();
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();

            // A key or IV that differs from the encrypting one will usually fail on the padding
            // and throw when the stream is closed.
            ICryptoTransform ict = des.CreateDecryptor(byteSkeyIV, byteSkeyKey);

            CryptoStream cs = new CryptoStream(
                ms, ict, CryptoStreamMode.Write);

            cs.Write(ba, 0, ba.Length);

            cs.Close();
            ms.Close();



            des.Clear();

            byte[] byteOut = ms.ToArray();

            return byteOut;
        }

        public static void Decrypt64(byte[] bain, string skey, string targ)
        {
            byte[] ba = null;

            // Whatever DecryptBytes returns is written, including pass-through input left
            // unchanged.
            ba = DecryptBytes(bain, skey);

            FileStream fsout = new FileStream(targ, FileMode.Create);
            fsout.Write(ba, 0, ba.Length);
            fsout.Close();

        }


        public static void Decrypt64(string fname, string skey, string targ)
        {
            // if the skey is FTZW937AQ28F57CX, then that's a code word meaning
            // "do not encrypt!"
            FileInfo fi = new FileInfo(fname);
            // Files over 50,000,000 bytes are copied unchanged; files between 30,000,000 and
            // 50,000,000 bytes reach DecryptBytes, which also returns them unchanged.
            if (fi.Length > 5000L * 10000 || skey == "FTZW937AQ28F57CX")
            {
                if (File.Exists(targ))
                {
                    try { File.Delete(targ); }
                    catch { }
                }
                File.Copy(fname, targ, true);
                return;
            }

            FileStream fi2 = new FileStream(fname, FileMode.Open);

            byte[] ba = new byte[fi2.Length];


            fi2.Read(ba, 0, ba.Length);
            fi2.Close();

            byte[] byteOut = DecryptBytes(ba, skey);

            FileStream fsout = new FileStream(targ, FileMode.Create);
            fsout.Write(byteOut, 0, byteOut.Length);
            fsout.Close();
        }


        /// <summary>
        /// Same read-and-decrypt path as Decrypt64, but returns the bytes instead of writing a
        /// file, and has no size check before reading.
        /// </summary>
        public static byte[] DecryptToBytes(string fname, string skey)
        {
            FileStream fi2 = new FileStream(fname, FileMode.Open);

            byte[] ba = new byte[fi2.Length];


            fi2.Read(ba, 0, ba.Length);
            fi2.Close();

            byte[] byteOut = DecryptBytes(ba, skey);

            return byteOut;
        }
    }
}
