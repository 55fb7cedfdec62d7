/*
 * Turns a packed, encrypted byte block into plain bytes and reads text slices out of it. Decrypt
 * reverses its input in place and lets Unpack copy or decompress it into an 85922-byte buffer. It
 * then XORs that buffer from index 54 onward with the assembly's reversed public key. Unpack reads
 * a flag byte to choose between a raw copy and Decompress, which walks control words and tokens
 * with ReadUInt and CopyBytes. Each DecodeText method converts one fixed slice of EncryptedData
 * using textEncoding.
 */
using System;
using System.Linq;
using System.Text;

namespace App.Text
{
    internal partial class StringDecoder
    {
        /// <summary>
        /// Each DecodeText method decodes a fixed offset and byte count on every call, so each call
        /// returns a fresh object. Every slice falls between byte 210 and byte 85720, inside the
        /// 85922-byte size that Decrypt builds. The casts throw if EncryptedData is not a byte
        /// array or textEncoding is not an Encoding.
        /// </summary>
        internal static object DecodeText01()
        {
            return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 71010, 28);
        }

        internal static object DecodeText02()
        {
            return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 71824, 28);
        }

        internal static object DecodeText03()
        {
            return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 4002, 28);
        }

        internal static object DecodeText04()
        {
            return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 73174, 18);
        }

        internal static object DecodeText05()
        {
            return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 53898, 32);
        }

        internal static object DecodeText06()
        {
            return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 74612, 40);
        }

        internal static object DecodeText07()
        {
            return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 82796, 32);
        }

        internal static object DecodeText08()
        {
            return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 76064, 32);
        }

        internal static object DecodeText09()
        {
            return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 76706, 24);
        }

        internal static object DecodeText10()
        {
            return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 31198, 24);
        }

        internal static object DecodeText11()
        {
            return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 41620, 36);
        }

        internal static object DecodeText12()
        {
            return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 13896, 36);
        }

        internal static object DecodeText13()
        {
            return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 40918, 44);
        }

        internal static object DecodeText14()
        {
            return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 17380, 44);
        }

        internal static object DecodeText15()
        {
            return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 36174, 40);
        }

        internal static object DecodeText16()
        {
            return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 82684, 40);
        }

        internal static object DecodeText17()
        {
            return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 25014, 30);
        }

        internal static object DecodeText18()
        {
            return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 26732, 32);
        }

        internal static object DecodeText19()
        {
            return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 84988, 24);
        }

        internal static object DecodeText20()
        {
            return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 22472, 24);
        }

        internal static object DecodeText21()
        {
            return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 85686, 34);
        }

        internal static object DecodeText22()
        {
            return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 210, 34);
        }

        internal static object DecodeText23()
        {
            return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 938, 26);
        }

        internal static object DecodeText24()
        {
            return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 1526, 28);
        }

        internal static object DecodeText25()
        {
            return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 4344, 30);
        }

        internal static object DecodeText26()
        {
            return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 47608, 68);
        }

        internal static object DecodeText27()
        {
            return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 4056, 16);
        }

        /// <summary>
        /// The input array is reversed in place, so the caller's array is changed. The assembly
        /// needs a strong-name public key: if the key is empty, the wrap check resets the index to
        /// 0 and publicKey[0] throws.
        /// </summary>
        private static object Decrypt(object k)
        {
            byte[] buffer = new byte[85922];
            Array.Reverse((Array)k);
            Unpack((byte[])k, buffer);
            byte[] publicKey = System.Reflection.Assembly.GetExecutingAssembly().GetName().GetPublicKey();
            Array.Reverse(publicKey);
            // The first 54 bytes of the buffer are left as Unpack wrote them; only later bytes are
            // XORed.
            int num = 54;
            int num2 = 0;
            while (num < buffer.Length)
            {
                if (num2 >= publicKey.Length)
                {
                    num2 = 0;
                }
                // The key index cycles through the key; the byte cast wraps the sum, so a key byte
                // of 250 plus 23 gives 273, which becomes 17.
                buffer[num] = (byte)(buffer[num] ^ (byte)(publicKey[num2] + 23));
                num++;
                num2++;
            }
            return buffer;
        }

        /// <summary>
        /// Reads m bytes, 1 to 4, in little-endian order; for example bytes 0x34 and 0x12 with m =
        /// 2 give 0x1234. Any other m returns 0.
        /// </summary>
        private static uint ReadUInt(object k, int l, int m)
        {
            switch (m)
            {
                case 4:
                    return (uint)(((byte[])k)[l] + (((byte[])k)[l + 1] << 8) + (((byte[])k)[l + 2] << 16) + (((byte[])k)[l + 3] << 24));
                case 3:
                    return (uint)(((byte[])k)[l] + (((byte[])k)[l + 1] << 8) + (((byte[])k)[l + 2] << 16));
                case 2:
                    return (uint)(((byte[])k)[l] + (((byte[])k)[l + 1] << 8));
                case 1:
                    return ((byte[])k)[l];
                default:
                    return 0u;
            }
        }

        /// <summary>
        /// Copies forward one byte at a time, so an overlapping copy repeats data: an offset of 1
        /// with a length of 5 writes the previous byte five times.
        /// </summary>
        private static void CopyBytes(object k, int l, object m, int n, int o)
        {
            for (int i = 0; i < o; i++)
            {
                ((byte[])m)[n + i] = ((byte[])k)[l + i];
            }
        }

        /// <summary>
        /// Fills 85922 bytes of m from index n. Each 32-bit control word gives one flag per item: a
        /// set bit means a back-reference or run token, and a clear bit means a literal. Tokens are
        /// told apart by their low bits.
        /// </summary>
        private static void Decompress(byte[] k, int l, byte[] m, int n)
        {
            int num = l;
            int j = n;
            int i2 = n + 85922;
            int num2 = i2 - 3;
            // The value 1 acts as a sentinel meaning all flag bits are used up, which forces a new
            // 4-byte control word to be read first.
            uint num3 = 1u;
            // This branch applies only when the output is at most 3 bytes; it skips a control word
            // and copies the bytes raw.
            if (j >= num2)
            {
                num += 4;
                while (j < i2)
                {
                    m[j++] = k[num++];
                }
            }
            else
            {
                while (true)
                {
                    if (num3 == 1)
                    {
                        num3 = ReadUInt(k, num, 4);
                        num += 4;
                    }
                    uint num4 = ReadUInt(k, num, 4);
                    if ((num3 & 1) == 1)
                    {
                        num3 >>= 1;
                        // Low bits 00 form a 1-byte token: offset in bits 2 to 7, fixed length 3.
                        if ((num4 & 3) == 0)
                        {
                            uint num5 = (num4 & 255) >> 2;
                            CopyBytes(m, j - (int)num5, m, j, 3);
                            j += 3;
                            num++;
                            continue;
                        }
                        // Low bits 01 form a 2-byte token: offset in bits 2 to 15, length 3.
                        if ((num4 & 2) == 0)
                        {
                            uint num5 = (num4 & 65535) >> 2;
                            CopyBytes(m, j - (int)num5, m, j, 3);
                            j += 3;
                            num += 2;
                            continue;
                        }
                        // Low bits 10 form a 2-byte token: length in bits 2 to 5 plus 3 (3 to 18),
                        // offset in bits 6 to 15.
                        if ((num4 & 1) == 0)
                        {
                            uint num5 = (num4 & 65535) >> 6;
                            uint num6 = ((num4 >> 2) & 15) + 3;
                            CopyBytes(m, j - (int)num5, m, j, (int)num6);
                            j += (int)num6;
                            num += 2;
                            continue;
                        }
                        // Low bits 011 form a 3-byte token: length in bits 3 to 7 plus 3 (3 to
                        // 34), offset in bits 8 to 23.
                        if ((num4 & 4) == 0)
                        {
                            uint num5 = (num4 & 16777215) >> 8;
                            uint num6 = ((num4 >> 3) & 31) + 3;
                            CopyBytes(m, j - (int)num5, m, j, (int)num6);
                            j += (int)num6;
                            num += 3;
                            continue;
                        }
                        // Low bits 0111 form a 4-byte token: offset in bits 15 and up, length in
                        // bits 4 to 14 plus 3. A zero offset switches to a 12-byte form that
                        // carries full 4-byte length and offset fields.
                        if ((num4 & 8) == 0)
                        {
                            uint num5 = num4 >> 15;
                            uint num6;
                            if (num5 != 0)
                            {
                                num6 = ((num4 >> 4) & 2047) + 3;
                                num += 4;
                                CopyBytes(m, j - (int)num5, m, j, (int)num6);
                                j += (int)num6;
                                continue;
                            }
                            num6 = ReadUInt(k, num + 4, 4);
                            num5 = ReadUInt(k, num + 8, 4);
                            num += 12;
                            CopyBytes(m, j - (int)num5, m, j, (int)num6);
                            j += (int)num6;
                            continue;
                        }
                        // Low bits 1111 form a run: byte b from bits 16 to 23 is repeated a count
                        // given in bits 4 to 15, using a 3-byte token. A zero count means a 4-byte
                        // count follows, making a 7-byte token.
                        byte b = (byte)(num4 >> 16);
                        uint num7 = (num4 >> 4) & 4095;
                        if (num7 != 0)
                        {
                            num += 3;
                        }
                        else
                        {
                            num7 = ReadUInt(k, num + 3, 4);
                            num += 7;
                        }
                        for (int i = 0; i < num7; i++)
                        {
                            m[j++] = b;
                        }
                        continue;
                    }
                    else
                    {
                        // Copies 4 bytes ahead, then keeps as many as there are clear low flag
                        // bits, at most 4. For example, a low nibble of 0100 keeps 2 literals and
                        // shifts 2 flags off.
                        CopyBytes(k, num, m, j, 4);
                        int num8 = (int)num3 & 15;
                        int num9 = 0;
                        if (num8 % 2 == 0)
                        {
                            num8 /= 2;
                            if (num8 % 2 > 0)
                            {
                                num9 = 1;
                            }
                            else
                            {
                                num8 /= 2;
                                num9 = ((num8 % 2 > 0) ? 2 : ((num8 == 0) ? 4 : 3));
                            }
                        }
                        j += num9;
                        num += num9;
                        num3 >>= num9;
                    }
                    // Stops once 3 or fewer output bytes remain; the tail loop writes those as
                    // single literals.
                    if (j >= num2)
                    {
                        break;
                    }
                }
                while (j < i2)
                {
                    // In the tail only the sentinel matters: a used-up word skips 4 input bytes
                    // and reloads a 32-bit marker.
                    if (num3 == 1)
                    {
                        num += 4;
                        num3 = 2147483648u;
                    }
                    if (1 > n + 85922 - j)
                    {
                        break;
                    }
                    m[j++] = k[num++];
                    num3 >>= 1;
                }
            }
        }

        /// <summary>
        /// Reads the flag byte at index 46: bit 1 picks the header width and bit 0 picks
        /// decompression over a raw copy. Returns 85922 either way.
        /// </summary>
        private static int Unpack(byte[] k, byte[] l)
        {
            if ((k[46] & 0) == 0)
            {
                // With bit 1 set the header is 2 × 4 + 1 = 9 bytes; otherwise it is 3 bytes.
                int num = (((k[46] & 2) != 2) ? 1 : 4);
                int num2 = 2 * num + 1;
                if ((k[46] & 1) == 1)
                {
                    Decompress(k, 46 + num2, l, 0);
                }
                else
                {
                    CopyBytes(k, 46 + num2, l, 0, 85922);
                }
                return 85922;
            }
            return 0;
        }
    }
}
