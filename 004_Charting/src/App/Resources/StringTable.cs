/*
 * Holds a compressed, key-masked byte table and turns it into fixed UTF-16 strings on demand. The
 * static constructor decodes the table once: it reverses the stored bytes, decompresses them into
 * a 1146-byte buffer, then XORs each byte from index 40 onward with the executing assembly's
 * reversed public key, each key byte plus 26. Every internal getter then reads one fixed byte span
 * of that buffer as text, so the strings it returns change if the assembly's public key changes.
 * The decompressor is a byte-oriented LZ scheme driven by 32-bit control words, whose bits choose
 * between literal bytes and back-references or runs.
 */
using System;
using System.Text;

namespace App.Resources
{
    /// <summary>
    /// Encoded text resources.
    /// </summary>
    internal sealed class StringTable
    {
        #region Private Static Fields

        /// <summary>
        /// Fixed size of the decoded buffer: Decompress writes and returns exactly this many bytes,
        /// and the highest getter span ends exactly at it.
        /// </summary>
        private const int _decompressedSizeOfBytes = 1146;

        /// <summary>
        /// Stored in the reverse of the order the decoder reads. It is reversed in place during
        /// static construction and is not read by anything else afterwards.
        /// </summary>
        private static readonly byte[] _welmebexGraphingAssemblyAttributeBytes = new byte[]
        {
            26, 113, 26, 109, 26, 125, 108, 3, 91, 34, 26, 114, 26, 123, 27, 121, 27, 73, 251, 200, 93, 109, 222, 127, 174, 202, 240, 136, 154, 205, 46, 94, 148, 238, 203, 14, 19, 64, 108, 83, 92, 189, 116, 227, 166, 78, 223, 78, 48, 131, 139, 3, 150, 213, 202, 206, 56, 95, 114, 223, 98, 101, 127, 111, 224, 170, 12, 101, 151, 87, 185, 100, 224, 206, 231, 76, 34, 118, 72, 121, 229, 218, 184, 236, 26, 139, 147, 105, 129, 117, 171, 219, 152, 205, 33, 185, 64, 69, 69, 5, 91, 35, 238, 189, 181, 128, 39, 30, 192, 202, 50, 199, 87, 242, 35, 230, 21, 101, 30, 38, 74, 4, 188, 197, 79, 210, 179, 96, 109, 1, 166, 48, 107, 51, 204, 191, 206, 150, 228, 132, 67, 83, 141, 229, 144, 163, 26, 82, 26, 127, 30, 248, 26, 123, 174, 86, 26, 105, 32, 117, 26, 98, 26, 127, 26, 66, 108, 26, 91, 36, 26, 118, 26, 73, 27, 125, 27, 124, 251, 216, 93, 99, 222, 98, 174, 254, 240, 189, 154, 201, 46, 120, 148, 251, 203, 59, 19, 68, 108, 84, 92, 160, 116, 252, 166, 70, 223, 89, 48, 177, 139, 4, 150, 207, 202, 197, 56, 106, 114, 196, 98, 100, 127, 86, 224, 182, 12, 74, 151, 70, 185, 105, 224, 195, 231, 80, 34, 125, 72, 113, 229, 239, 184, 157, 26, 226, 147, 48, 129, 43, 171, 221, 152, 241, 33, 162, 64, 94, 69, 24, 91, 51, 238, 179, 181, 150, 39, 8, 192, 207, 50, 222, 87, 208, 35, 236, 21, 89, 30, 99, 74, 69, 188, 162, 79, 197, 179, 121, 109, 11, 166, 5, 107, 59, 204, 134, 206, 178, 228, 135, 67, 90, 141, 194, 144, 191, 26, 106, 26, 127, 30, 224, 26, 115, 174, 73, 26, 110, 32, 114, 26, 117, 26, 120, 26, 118, 108, 8, 91, 41, 26, 127, 26, 86, 27, 126, 27, 116, 251, 222, 93, 99, 222, 98, 174, 199, 240, 191, 154, 193, 46, 99, 148, 242, 203, 32, 19, 78, 108, 110, 92, 160, 116, 225, 166, 64, 223, 107, 48, 181, 139, 28, 150, 200, 202, 223, 56, 74, 114, 222, 98, 99, 127, 123, 224, 132, 12, 82, 151, 83, 185, 127, 224, 215, 231, 115, 34, 119, 72, 121, 229, 219, 184, 185, 26, 215, 147, 38, 129, 39, 171, 230, 152, 218, 33, 183, 64, 95, 69, 5, 91, 56, 238, 166, 181, 191, 39, 2, 192, 206, 50, 236, 87, 192, 35, 209, 21, 109, 30, 62, 74, 9, 188, 228, 79, 245, 179, 105, 109, 10, 166, 62, 107, 58, 204, 131, 206, 140, 228, 138, 67, 104, 141, 203, 144, 225, 26, 69, 26, 58, 30, 182, 26, 103, 174, 42, 26, 97, 32, 100, 26, 127, 26, 82, 26, 123, 108, 14, 91, 24, 26, 70, 26, 110, 27, 127, 27, 105, 251, 221, 93, 98, 222, 72, 174, 210, 240, 233, 154, 240, 46, 75, 148, 226, 203, 54, 19, 70, 108, 107, 92, 169, 116, 190, 166, 84, 223, 85, 48, 173, 139, 64, 150, 199, 202, 210, 56, 123, 114, 193, 98, 104, 127, 98, 224, 171, 12, 99, 151, 66, 185, 127, 224, 195, 231, 120, 34, 46, 72, 112, 229, 231, 184, 189, 26, 201, 147, 32, 129, 100, 171, 208, 152, 202, 33, 164, 64, 17, 69, 4, 91, 36, 238, 187, 181, 167, 39, 77, 192, 192, 50, 209, 87, 202, 35, 204, 21, 32, 30, 45, 74, 10, 188, 171, 79, 194, 179, 123, 109, 11, 166, 119, 107, 37, 204, 154, 206, 193, 228, 133, 67, 84, 141, 223, 144, 164, 26, 95, 26, 104, 30, 239, 26, 125, 174, 115, 26, 124, 32, 114, 26, 117, 26, 93, 26, 58, 108, 5, 91, 59, 26, 127, 26, 104, 27, 93, 27, 51, 251, 255, 93, 55, 222, 98, 174, 231, 240, 179, 154, 201, 46, 122, 148, 224, 203, 53, 19, 67, 108, 83, 92, 189, 116, 216, 166, 74, 223, 64, 48, 185, 139, 36, 150, 206, 202, 211, 56, 124, 114, 192, 98, 127, 127, 77, 224, 173, 12, 86, 151, 66, 185, 121, 224, 197, 231, 111, 34, 99, 72, 125, 229, 227, 184, 149, 26, 201, 147, 34, 129, 38, 171, 216, 152, 215, 33, 158, 64, 89, 69, 28, 91, 49, 238, 160, 181, 151, 39, 0, 192, 198, 50, 203, 87, 250, 35, 218, 21, 108, 30, 41, 74, 4, 188, 236, 79, 209, 179, 97, 109, 40, 166, 36, 107, 49, 204, 157, 206, 136, 228, 159, 67, 79, 141, 211, 144, 131, 26, 91, 26, 96, 30, 243, 26, 73, 174, 110, 26, 116, 32, 115, 26, 92, 26, 77, 26, 118, 108, 8, 91, 41, 26, 127, 26, 86, 27, 104, 27, 127, 251, 217, 93, 105, 222, 114, 174, 197, 240, 162, 154, 193, 46, 86, 148, 214, 203, 41, 19, 85, 108, 90, 92, 177, 116, 227, 166, 78, 223, 78, 48, 131, 139, 9, 150, 209, 202, 211, 56, 106, 114, 228, 98, 98, 127, 115, 224, 164, 12, 84, 151, 100, 185, 120, 224, 214, 231, 114, 34, 103, 72, 119, 229, 199, 184, 186, 26, 244, 147, 53, 129, 33, 171, 215, 152, 207, 33, 165, 64, 127, 69, 66, 91, 55, 238, 188, 181, 185, 39, 25, 192, 192, 50, 218, 87, 223, 35, 211, 21, 111, 30, 40, 74, 69, 188, 238, 79, 218, 179, 103, 109, 12, 166, 32, 107, 118, 204, 146, 206, 149, 228, 138, 67, 95, 141, 150, 144, 184, 26, 78, 26, 123, 30, 232, 26, 125, 174, 58, 26, 127, 32, 116, 26, 110, 26, 30, 26, 114, 108, 30, 91, 46, 26, 108, 26, 124, 27, 127, 27, 104, 251, 155, 93, 112, 222, 104, 174, 229, 240, 191, 154, 201, 46, 109, 148, 234, 203, 106, 19, 92, 108, 22, 92, 191, 116, 194, 166, 65, 223, 66, 48, 185, 139, 4, 150, 221, 202, 196, 56, 107, 114, 202, 98, 99, 127, 101, 224, 171, 12, 73, 151, 96, 185, 37, 224, 209, 231, 114, 34, 99, 72, 109, 229, 251, 184, 179, 26, 216, 147, 103, 129, 32, 171, 219, 152, 195, 33, 240, 64, 66, 69, 27, 91, 63, 238, 160, 181, 240, 39, 1, 192, 194, 50, 203, 87, 220, 35, 203, 21, 32, 30, 46, 74, 13, 188, 255, 79, 150, 179, 106, 109, 1, 166, 50, 107, 53, 204, 139, 206, 132, 228, 203, 67, 79, 141, 217, 144, 190, 0, 32, 0, 116, 0, 115, 0, 117, 0, 109, 0, 32, 0, 110, 0, 109, 0, 117, 0, 108, 0, 111, 0, 99, 0, 32, 0, 100, 0, 110, 0, 97, 0, 32, 0, 119, 0, 111, 0, 82, 0, 0, 0, 144, 0, 0, 0, 144, 2, 236, 136, 149, 12, 40, 74, 47, 71, 20, 148, 180, 89, 75, 171, 90, 255, 196, 55, 160, 167, 213, 183, 12, 218, 205, 83, 216, 38, 12, 203, 120, 199, 9, 175, 240, 220, 195, 157, 141, 87, 2, 137, 183, 17, 29, 182, 132, 15, 119
        };

        /// <summary>
        /// The 1146 decoded and masked bytes that every getter reads; set once by the static
        /// constructor.
        /// </summary>
        private static readonly byte[] _welmebexGraphingAssemblyAttributeResources;

        /// <summary>
        /// Encoding.Unicode is UTF-16 little-endian, two bytes per character, which is why every
        /// getter span has an even length.
        /// </summary>
        private static readonly Encoding _textEncoding;

        #endregion
        #region Protected Static Methods

        /// <summary>
        /// Initialize the class for its first use.
        /// </summary>
        static StringTable()
        {
            // The byte array's field initializer runs before this body, so the table is ready to
            // decode here. Both fields must be set before any getter runs, and static construction
            // ensures this.
            _welmebexGraphingAssemblyAttributeResources = DecodeGraphingResourceBytes(_welmebexGraphingAssemblyAttributeBytes);
            _textEncoding = Encoding.Unicode;
        }
        #endregion
        #region Internal Static Methods

        /// <summary>
        /// Each getter decodes a fixed span of the buffer. The second number is a byte count, so
        /// this getter returns 4 characters from bytes 1056 to 1063. All offsets and lengths are
        /// even, which keeps every span on character boundaries.
        /// </summary>
        internal static string GetTextAt1056Len8() { return _textEncoding.GetString(_welmebexGraphingAssemblyAttributeResources, 1056, 8); }
        internal static string GetTextAt306Len6() { return _textEncoding.GetString(_welmebexGraphingAssemblyAttributeResources, 306, 6); }
        internal static string GetTextAt744Len12() { return _textEncoding.GetString(_welmebexGraphingAssemblyAttributeResources, 744, 12); }
        internal static string GetTextAt1002Len20() { return _textEncoding.GetString(_welmebexGraphingAssemblyAttributeResources, 1002, 20); }
        internal static string GetTextAt972Len30() { return _textEncoding.GetString(_welmebexGraphingAssemblyAttributeResources, 972, 30); }
        internal static string GetTextAt892Len30() { return _textEncoding.GetString(_welmebexGraphingAssemblyAttributeResources, 892, 30); }
        internal static string GetTextAt1030Len26() { return _textEncoding.GetString(_welmebexGraphingAssemblyAttributeResources, 1030, 26); }
        internal static string GetTextAt760Len34() { return _textEncoding.GetString(_welmebexGraphingAssemblyAttributeResources, 760, 34); }
        internal static string GetTextAt312Len48() { return _textEncoding.GetString(_welmebexGraphingAssemblyAttributeResources, 312, 48); }
        internal static string GetTextAt800Len38() { return _textEncoding.GetString(_welmebexGraphingAssemblyAttributeResources, 800, 38); }
        internal static string GetTextAt360Len16() { return _textEncoding.GetString(_welmebexGraphingAssemblyAttributeResources, 360, 16); }
        internal static string GetTextAt612Len14() { return _textEncoding.GetString(_welmebexGraphingAssemblyAttributeResources, 612, 14); }
        internal static string GetTextAt854Len8() { return _textEncoding.GetString(_welmebexGraphingAssemblyAttributeResources, 854, 8); }
        internal static string GetTextAt700Len14() { return _textEncoding.GetString(_welmebexGraphingAssemblyAttributeResources, 700, 14); }
        /// <summary>
        /// This span, bytes 0 to 115, crosses index 40. Its first 20 characters therefore come from
        /// unmasked bytes and the rest from masked ones.
        /// </summary>
        internal static string GetTextAt0Len116() { return _textEncoding.GetString(_welmebexGraphingAssemblyAttributeResources, 0, 116); }
        internal static string GetTextAt432Len22() { return _textEncoding.GetString(_welmebexGraphingAssemblyAttributeResources, 432, 22); }
        internal static string GetTextAt376Len24() { return _textEncoding.GetString(_welmebexGraphingAssemblyAttributeResources, 376, 24); }
        internal static string GetTextAt1070Len18() { return _textEncoding.GetString(_welmebexGraphingAssemblyAttributeResources, 1070, 18); }
        internal static string GetTextAt868Len24() { return _textEncoding.GetString(_welmebexGraphingAssemblyAttributeResources, 868, 24); }
        internal static string GetTextAt640Len14() { return _textEncoding.GetString(_welmebexGraphingAssemblyAttributeResources, 640, 14); }
        internal static string GetTextAt400Len22() { return _textEncoding.GetString(_welmebexGraphingAssemblyAttributeResources, 400, 22); }
        internal static string GetTextAt1118Len24() { return _textEncoding.GetString(_welmebexGraphingAssemblyAttributeResources, 1118, 24); }
        internal static string GetTextAt598Len14() { return _textEncoding.GetString(_welmebexGraphingAssemblyAttributeResources, 598, 14); }
        internal static string GetTextAt714Len18() { return _textEncoding.GetString(_welmebexGraphingAssemblyAttributeResources, 714, 18); }
        /// <summary>
        /// Starts where GetTextAt666Len18 does, so its 4 characters are the first 4 of that
        /// 9-character string.
        /// </summary>
        internal static string GetTextAt666Len8() { return _textEncoding.GetString(_welmebexGraphingAssemblyAttributeResources, 666, 8); }
        internal static string GetTextAt146Len8() { return _textEncoding.GetString(_welmebexGraphingAssemblyAttributeResources, 146, 8); }
        internal static string GetTextAt666Len18() { return _textEncoding.GetString(_welmebexGraphingAssemblyAttributeResources, 666, 18); }
        internal static string GetTextAt964Len8() { return _textEncoding.GetString(_welmebexGraphingAssemblyAttributeResources, 964, 8); }
        internal static string GetTextAt454Len20() { return _textEncoding.GetString(_welmebexGraphingAssemblyAttributeResources, 454, 20); }
        internal static string GetTextAt422Len10() { return _textEncoding.GetString(_welmebexGraphingAssemblyAttributeResources, 422, 10); }
        internal static string GetTextAt276Len18() { return _textEncoding.GetString(_welmebexGraphingAssemblyAttributeResources, 276, 18); }
        internal static string GetTextAt684Len16() { return _textEncoding.GetString(_welmebexGraphingAssemblyAttributeResources, 684, 16); }
        internal static string GetTextAt116Len26() { return _textEncoding.GetString(_welmebexGraphingAssemblyAttributeResources, 116, 26); }
        internal static string GetTextAt154Len94() { return _textEncoding.GetString(_welmebexGraphingAssemblyAttributeResources, 154, 94); }
        internal static string GetTextAt490Len108() { return _textEncoding.GetString(_welmebexGraphingAssemblyAttributeResources, 490, 108); }
        internal static string GetTextAt636Len4() { return _textEncoding.GetString(_welmebexGraphingAssemblyAttributeResources, 636, 4); }
        internal static string GetTextAt1088Len30() { return _textEncoding.GetString(_welmebexGraphingAssemblyAttributeResources, 1088, 30); }
        internal static string GetTextAt794Len6() { return _textEncoding.GetString(_welmebexGraphingAssemblyAttributeResources, 794, 6); }
        internal static string GetTextAt1064Len6() { return _textEncoding.GetString(_welmebexGraphingAssemblyAttributeResources, 1064, 6); }
        internal static string GetTextAt654Len12() { return _textEncoding.GetString(_welmebexGraphingAssemblyAttributeResources, 654, 12); }
        /// <summary>
        /// Returns the first 6 of the 12 characters that GetTextAt868Len24 returns.
        /// </summary>
        internal static string GetTextAt868Len12() { return _textEncoding.GetString(_welmebexGraphingAssemblyAttributeResources, 868, 12); }
        internal static string GetTextAt264Len12() { return _textEncoding.GetString(_welmebexGraphingAssemblyAttributeResources, 264, 12); }
        internal static string GetTextAt756Len4() { return _textEncoding.GetString(_welmebexGraphingAssemblyAttributeResources, 756, 4); }
        internal static string GetTextAt50Len2() { return _textEncoding.GetString(_welmebexGraphingAssemblyAttributeResources, 50, 2); }
        /// <summary>
        /// One character: the first of the six that GetTextAt294Len12 returns.
        /// </summary>
        internal static string GetTextAt294Len2() { return _textEncoding.GetString(_welmebexGraphingAssemblyAttributeResources, 294, 2); }
        internal static string GetTextAt248Len28() { return _textEncoding.GetString(_welmebexGraphingAssemblyAttributeResources, 248, 28); }
        internal static string GetTextAt626Len10() { return _textEncoding.GetString(_welmebexGraphingAssemblyAttributeResources, 626, 10); }
        internal static string GetTextAt838Len16() { return _textEncoding.GetString(_welmebexGraphingAssemblyAttributeResources, 838, 16); }
        internal static string GetTextAt142Len4() { return _textEncoding.GetString(_welmebexGraphingAssemblyAttributeResources, 142, 4); }
        /// <summary>
        /// Ends exactly at byte 1146, the buffer's end; a span reaching past it would make
        /// GetString throw.
        /// </summary>
        internal static string GetTextAt1142Len4() { return _textEncoding.GetString(_welmebexGraphingAssemblyAttributeResources, 1142, 4); }
        internal static string GetTextAt932Len32() { return _textEncoding.GetString(_welmebexGraphingAssemblyAttributeResources, 932, 32); }
        internal static string GetTextAt474Len14() { return _textEncoding.GetString(_welmebexGraphingAssemblyAttributeResources, 474, 14); }
        internal static string GetTextAt732Len12() { return _textEncoding.GetString(_welmebexGraphingAssemblyAttributeResources, 732, 12); }
        internal static string GetTextAt294Len12() { return _textEncoding.GetString(_welmebexGraphingAssemblyAttributeResources, 294, 12); }
        internal static string GetTextAt1022Len8() { return _textEncoding.GetString(_welmebexGraphingAssemblyAttributeResources, 1022, 8); }
        internal static string GetTextAt922Len10() { return _textEncoding.GetString(_welmebexGraphingAssemblyAttributeResources, 922, 10); }
        internal static string GetTextAt864Len4() { return _textEncoding.GetString(_welmebexGraphingAssemblyAttributeResources, 864, 4); }
        internal static string GetTextAt488Len2() { return _textEncoding.GetString(_welmebexGraphingAssemblyAttributeResources, 488, 2); }
        internal static string GetTextAt862Len6() { return _textEncoding.GetString(_welmebexGraphingAssemblyAttributeResources, 862, 6); }
        #endregion
        #region Private Static Methods

        /// <summary>
        /// Decode an array of bytes representing graphing resources.
        /// </summary>
        /// <param name="bytes">The bytes to use.</param>
        private static byte[] DecodeGraphingResourceBytes(Byte[] bytes)
        {
            #region Reverse the bytes
            // Array.Reverse works in place, so the static input array is left reversed. A second
            // call would reverse it back before decompressing; the static constructor calls this
            // method only once.
            Array.Reverse(bytes);
            #endregion
            // Sized from the fixed output length, not from the header's size fields.
            byte[] array = new byte[_decompressedSizeOfBytes];

            #region Decompress
            // Decompress fills all 1146 bytes of array from the reversed input before masking
            // begins.
            Decompress(bytes, array);
            #endregion
            #region GetPublicKey
            // The mask is the executing assembly's public key, so the decoded bytes depend on how
            // that assembly is signed. An empty key array would make byteArray[0] throw on the
            // first pass.
            Byte[] byteArray =
                System.Reflection.Assembly.GetExecutingAssembly().GetName()
                .GetPublicKey();

            // Reversed so that the first masked byte, index 40, uses the key's last byte.
            Array.Reverse(byteArray);
            #endregion
            int j;
            // Bytes 0 to 39 keep their decompressed values; masking starts at 40.
            j = 40;
            int k = 0;
            while (j < array.Length)
            {
                // k wraps to the start so the key repeats over the rest of the buffer. With an
                // L-byte key, index 40 + L reuses key byte 0; for L = 160 that is index 200.
                if (k >= byteArray.Length)
                    k = 0;
                // Each key byte is raised by 26 with byte wraparound before the XOR. For example,
                // a key byte of 250 gives (250 + 26) mod 256 = 20.
                array[j] = (byte)(array[j] ^ (byte)(byteArray[k] + 26));
                j++;
                k++;
            }
            #region ReturnBytes
            return array;
            #endregion
        }

        /// <summary>
        /// Read a little-endian unsigned value of one to four bytes.
        /// </summary>
        private static uint ReadUInt(byte[] source, int offset, int length)
        {
            // Bytes are combined little-endian, lowest address lowest: {0x34, 0x12} with length 2
            // gives 0x1234. Any length outside 1 to 4 returns 0.
            switch (length)
            {
                case 4:
                    return source[offset] + ((uint)source[offset + 1] << 8) + ((uint)source[offset + 2] << 16) + ((uint)source[offset + 3] << 24);
                case 3:
                    return source[offset] + ((uint)source[offset + 1] << 8) + ((uint)source[offset + 2] << 16);
                case 2:
                    return source[offset] + ((uint)source[offset + 1] << 8);
                case 1:
                    return source[offset];
            }
            return 0u;
        }

        /// <summary>
        /// Copy bytes one at a time, so that overlapping ranges repeat.
        /// </summary>
        private static void CopyBytes(byte[] source, int sourceIndex, byte[] destination, int destinationIndex, int count)
        {
            // Copying forward one byte at a time lets an overlapping source read bytes written
            // earlier in the same call. With 'AB' at positions 0 and 1, copying 4 bytes from 0 to
            // 2 gives 'ABABAB', which is how short back-references repeat patterns.
            for (int index = 0; index < count; index++)
            {
                destination[destinationIndex + index] = source[sourceIndex + index];
            }
        }

        /// <summary>
        /// Read the header and decompress or copy the payload.
        /// </summary>
        private static int Decompress(byte[] source, byte[] destination)
        {
            // The header flags sit at index 49 of the reversed input; the bytes before it are not
            // read here.
            byte flags = source[49];
            // Bit 1 selects 4-byte size fields instead of 1-byte ones. The header is the flags
            // byte plus two size fields, so it is 3 or 9 bytes long. The size fields are skipped,
            // because the output length comes from _decompressedSizeOfBytes.
            int sizeLength = (flags & 2) == 2 ? 4 : 1;
            int headerLength = 2 * sizeLength + 1;
            // Bit 0 marks a compressed payload. For flags 3 the payload starts at 49 + 9 = 58 and
            // is decompressed; for flags 0 it starts at 49 + 3 = 52 and 1146 bytes are copied as
            // they are.
            if ((flags & 1) == 1)
            {
                DecompressExecutingApplicationBytes(source, 49 + headerLength, destination, 0);
            }
            else
            {
                CopyBytes(source, 49 + headerLength, destination, 0, _decompressedSizeOfBytes);
            }
            // Returns the fixed size whatever the header says.
            return _decompressedSizeOfBytes;
        }

        /// <summary>
        /// Decompress the compressed payload into the destination.
        /// </summary>
        private static void DecompressExecutingApplicationBytes(byte[] source, int sourceIndex, byte[] destination, int destinationIndex)
        {
            int sourcePosition = sourceIndex;
            int destinationPosition = destinationIndex;
            // destinationEnd is one past the last output byte, which is 1146 for index 0.
            int destinationEnd = destinationIndex + _decompressedSizeOfBytes;
            // Three bytes short of the end, because each literal step writes four bytes at once.
            // While destinationPosition stays below this limit, positions up to
            // destinationPosition + 3 are still inside the output. For 1146 bytes from index 0,
            // the limit is 1143.
            int literalLimit = destinationEnd - 3;
            // A queue of flag bits read from the low end: a set bit selects a back-reference or
            // run, and a clear bit selects a literal. The value 1 means no flags remain, so
            // starting at 1 makes the first loop pass load a word.
            uint controlWord = 1u;

            // Only outputs of three bytes or fewer take this branch, which skips the single
            // control word and copies the bytes straight across. With index 0 and 1146 bytes it is
            // not taken.
            if (destinationPosition >= literalLimit)
            {
                sourcePosition += 4;
                while (destinationPosition < destinationEnd)
                {
                    destination[destinationPosition++] = source[sourcePosition++];
                }
                return;
            }

            while (true)
            {
                if (controlWord == 1u)
                {
                    // The word's highest set bit acts as an end marker. Once every bit below it
                    // has been shifted out, the value is 1 again and the next word is read.
                    controlWord = ReadUInt(source, sourcePosition, 4);
                    sourcePosition += 4;
                }
                // Four bytes are peeked ahead. Each token below uses only its first one to four of
                // them and advances sourcePosition by exactly its own size.
                uint fetched = ReadUInt(source, sourcePosition, 4);

                if ((controlWord & 1u) == 1u)
                {
                    // This token consumes one flag bit; literal steps below shift by their own
                    // count instead.
                    controlWord >>= 1;
                    uint offset;
                    uint length;
                    // Low bits 00 mark a one-byte token with its offset in bits 2 to 7 (0 to 63)
                    // and a fixed length of 3. For a byte 0x14, the offset is 20 >> 2 = 5, so the
                    // three bytes starting five back are repeated.
                    if ((fetched & 3u) == 0u)
                    {
                        offset = (fetched & 0xFFu) >> 2;
                        CopyBytes(destination, destinationPosition - (int)offset, destination, destinationPosition, 3);
                        destinationPosition += 3;
                        sourcePosition += 1;
                    }
                    else if ((fetched & 2u) == 0u)
                    {
                        // Low bits 01 mark a two-byte token with a 14-bit offset in bits 2 to 15
                        // and a fixed length of 3.
                        offset = (fetched & 0xFFFFu) >> 2;
                        CopyBytes(destination, destinationPosition - (int)offset, destination, destinationPosition, 3);
                        destinationPosition += 3;
                        sourcePosition += 2;
                    }
                    else if ((fetched & 1u) == 0u)
                    {
                        // Low bits 10 mark a two-byte token with a 10-bit offset in bits 6 to 15
                        // and a length of bits 2 to 5 plus 3, so 3 to 18 bytes.
                        offset = (fetched & 0xFFFFu) >> 6;
                        length = ((fetched >> 2) & 15u) + 3u;
                        CopyBytes(destination, destinationPosition - (int)offset, destination, destinationPosition, (int)length);
                        destinationPosition += (int)length;
                        sourcePosition += 2;
                    }
                    else if ((fetched & 4u) == 0u)
                    {
                        // Low bits 011 mark a three-byte token with a 16-bit offset in bits 8 to
                        // 23 and a length of bits 3 to 7 plus 3, so 3 to 34 bytes.
                        offset = (fetched & 0xFFFFFFu) >> 8;
                        length = ((fetched >> 3) & 31u) + 3u;
                        CopyBytes(destination, destinationPosition - (int)offset, destination, destinationPosition, (int)length);
                        destinationPosition += (int)length;
                        sourcePosition += 3;
                    }
                    else if ((fetched & 8u) == 0u)
                    {
                        // Low bits 0111 mark a four-byte token with its offset in bits 15 to 31
                        // and a length of bits 4 to 14 plus 3 (3 to 2050). An offset of zero
                        // instead marks an extended form: a raw 32-bit length and offset follow
                        // the token, 12 bytes in all, and that length is used as is, without
                        // adding 3.
                        offset = fetched >> 15;
                        if (offset != 0u)
                        {
                            length = ((fetched >> 4) & 2047u) + 3u;
                            sourcePosition += 4;
                        }
                        else
                        {
                            length = ReadUInt(source, sourcePosition + 4, 4);
                            offset = ReadUInt(source, sourcePosition + 8, 4);
                            sourcePosition += 12;
                        }
                        CopyBytes(destination, destinationPosition - (int)offset, destination, destinationPosition, (int)length);
                        destinationPosition += (int)length;
                    }
                    else
                    {
                        // Low bits 1111 mark a run of one byte value taken from bits 16 to 23,
                        // with its count in bits 4 to 15. A zero count means the real count
                        // follows as a 32-bit value after the three token bytes, making the token
                        // seven bytes long.
                        byte fillValue = (byte)(fetched >> 16);
                        length = (fetched >> 4) & 4095u;
                        if (length != 0u)
                        {
                            sourcePosition += 3;
                        }
                        else
                        {
                            length = ReadUInt(source, sourcePosition + 3, 4);
                            sourcePosition += 7;
                        }
                        for (long count = 0; count < length; count++)
                        {
                            destination[destinationPosition++] = fillValue;
                        }
                    }
                }
                else
                {
                    // Four bytes are copied before the literal count is known. Only literalCount
                    // of them are kept, and later output overwrites the rest; literalLimit keeps
                    // this write inside the buffer.
                    CopyBytes(source, sourcePosition, destination, destinationPosition, 4);
                    // literalCount is the number of clear low bits in controlWord, capped at four,
                    // one literal byte each. Bit 0 is clear in this branch, so the even test
                    // always passes and the count is 1 to 4. For low bits 0100, lowBits goes 4, 2,
                    // 1 and the count is 2.
                    int lowBits = (int)controlWord & 15;
                    int literalCount = 0;
                    if (lowBits % 2 == 0)
                    {
                        lowBits /= 2;
                        if (lowBits % 2 > 0)
                        {
                            literalCount = 1;
                        }
                        else
                        {
                            lowBits /= 2;
                            literalCount = lowBits % 2 > 0 ? 2 : (lowBits == 0 ? 4 : 3);
                        }
                    }
                    // Destination, source and the flag queue all advance together, one bit per
                    // literal byte.
                    destinationPosition += literalCount;
                    sourcePosition += literalCount;
                    controlWord >>= literalCount;
                    // The main loop ends only after a literal step reaches literalLimit; the tail
                    // loop finishes the remaining bytes.
                    if (destinationPosition >= literalLimit)
                    {
                        break;
                    }
                }
            }

            // Copies the last bytes as plain literals while still stepping through control bits,
            // so the source stays aligned with any control words embedded in it.
            while (destinationPosition < destinationEnd)
            {
                if (controlWord == 1u)
                {
                    // When the flags run out, the next four source bytes are a control word and
                    // are skipped. 0x80000000 needs 31 shifts to reach 1, so 31 more literal bytes
                    // follow before the next skip.
                    sourcePosition += 4;
                    controlWord = 0x80000000u;
                }
                destination[destinationPosition++] = source[sourcePosition++];
                controlWord >>= 1;
            }
        }
        #endregion
    }
}
