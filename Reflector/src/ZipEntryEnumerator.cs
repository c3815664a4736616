/*
 * Reads ZIP entries one at a time from a stream and yields each one as a ZipEntry holding its name
 * and fully decompressed bytes. MoveNext parses an entry header, then either copies the stored
 * bytes or feeds the compressed bytes in 1024-byte chunks to an Inflater, collecting its output
 * 4096 bytes at a time. The Inflater keeps decoded bytes in a 32 KB circular window and reads bits
 * through a StreamManipulator. InflaterDynHeader and InflaterHuffmanTree turn those bits into code
 * lengths and symbols. The enumerator closes the stream on Dispose, and deflated entries and Reset
 * need a seekable stream.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;

internal partial class ZipEntryEnumerator : IEnumerator, IDisposable
{
        /// <summary>
        /// Null before the first MoveNext, after MoveNext returns false, and after Reset or
        /// Dispose.
        /// </summary>
        private ZipEntry current;
        /// <summary>
        /// Owned by this enumerator. Dispose closes it and clears the field, after which Reset and
        /// MoveNext can no longer use it.
        /// </summary>
        private Stream stream;

        /// <summary>
        /// Reading starts at the stream's current position, and no header is read until MoveNext.
        /// </summary>
        public ZipEntryEnumerator(Stream stream)
        {
                this.stream = stream;
        }

        public void Dispose()
        {
                if (this.stream != null)
                {
                        this.stream.Close();
                        this.stream = null;
                }

                this.current = null;
        }

        /// <summary>
        /// Seeks back to position zero so the next MoveNext reads from the stream's start again.
        /// This requires a stream that supports seeking.
        /// </summary>
        public void Reset()
        {
                if (this.stream.Position != 0)
                        this.stream.Seek(0, SeekOrigin.Begin);

                this.current = null;
        }

        /// <summary>
        /// Returns the entry built by the last MoveNext that returned true, typed as object as
        /// IEnumerator requires.
        /// </summary>
        public object Current
        {
                get
                {
                        return this.current;
                }
        }

        /// <summary>
        /// Reads the next entry header and all of its data, leaving the stream on the record that
        /// follows. It returns false at the first signature from the ending set and throws on any
        /// other unexpected value.
        /// </summary>
        public bool MoveNext()
        {
                this.current = null;

                // ReadInt32 assembles four little-endian bytes, so the bytes 50 4B 03 04 give
                // 0x04034b50.
                int signature = this.ReadInt32();
                switch (signature)
                {
                        // Any of these signatures ends enumeration, and the stream is left just
                        // after the four bytes read.
                        case 0x02014b50:
                        case 0x06054b50:
                        case 0x05054b50:
                        case 0x06064b50:
                                return false;

                        // These two signatures are skipped, and the next four bytes are read as
                        // the signature in their place.
                        case 0x08074b50:
                        case 0x30304b50:
                                signature = this.ReadInt32();
                                break;
                }

                // After any skip, only this one value is accepted as the start of an entry, and
                // anything else throws.
                if (signature != 0x04034b50)
                        throw new InvalidOperationException();

                this.current = new ZipEntry();

                // The first 16-bit field, and below it the two 32-bit fields, are read only to
                // advance past them.
                this.ReadUInt16();
                int flags = this.ReadUInt16();
                int method = this.ReadUInt16();
                this.ReadInt32();
                this.ReadInt32();
                // A size with its top bit set comes out negative from ReadInt32. With flag bit 3
                // set, a trailing record carrying sizes is read after the data.
                int compressedSize = this.ReadInt32();
                int size = this.ReadInt32();
                int nameLength = this.ReadUInt16();
                int extraLength = this.ReadUInt16();

                // ReadBytes throws if the stream ends before the name or the extra field is
                // complete, and the extra field is discarded.
                byte[] name = this.ReadBytes(nameLength);
                // Encoding.ASCII turns any byte above 127 into '?'.
                this.current.Name = Encoding.ASCII.GetString(name, 0, name.Length);
                this.ReadBytes(extraLength);

                // Entries with flag bit 0 set are rejected before any data is read.
                if ((flags & 1) == 1)
                        throw new NotSupportedException();

                // Only methods 0 and 8 are handled. Method 0 copies bytes unchanged, so its two
                // sizes must agree.
                if (((method != 0) && (method != 8)) || ((method == 0) && (compressedSize != size)))
                        throw new InvalidOperationException();

                // A fresh Inflater per entry carries no window or bit state over from a previous
                // entry.
                Inflater inflater = new Inflater();
                MemoryStream output = new MemoryStream();

                // length starts non-zero only so the loop runs. Each pass resets it to the buffer
                // size, and a pass ending with length 0 writes nothing and stops the loop.
                int length = 4096;
                byte[] buffer = new byte[length];
                while (length > 0)
                {
                        length = buffer.Length;
                        bool finished = false;

                        if (method == 0)
                        {
                                // Reads stop at the bytes left in this entry. For example, a
                                // compressedSize of 10000 gives reads of 4096, 4096 and 1808, then
                                // a zero-length read that ends the entry. A negative size leaves
                                // the cap at the buffer size.
                                if ((length > compressedSize) && (compressedSize >= 0))
                                        length = compressedSize;

                                length = this.stream.Read(buffer, 0, length);
                                if (length > 0)
                                {
                                        compressedSize -= length;
                                        size -= length;
                                }

                                // Each chunk falls through to be written; the pass that reads
                                // nothing ends the entry.
                                if (length == 0)
                                {
                                        finished = true;
                                }
                        }

                        if (method == 8)
                        {
                                while (true)
                                {
                                        // Inflate returns 0 when it can produce nothing from the
                                        // input it holds, so the checks below decide whether to
                                        // feed it, stop, or fail.
                                        int count = inflater.Inflate(buffer, 0, length);
                                        if (count > 0)
                                        {
                                                length = count;
                                                break;
                                        }

                                        // A needed dictionary is treated as an error, and a finished
                                        // inflater as the end of the stream.
                                        if (inflater.IsNeedingDictionary())
                                                throw new InvalidOperationException();

                                        if (inflater.IsFinished())
                                        {
                                                length = 0;
                                                break;
                                        }

                                        if (!inflater.IsNeedingInput)
                                                throw new NotSupportedException();

                                        // Compressed bytes are fed 1024 at a time, and a read of
                                        // zero means the stream ended inside compressed data.
                                        // SetInput below is allowed because IsNeedingInput
                                        // confirmed the previous chunk was fully consumed.
                                        byte[] input = new byte[1024];
                                        count = this.stream.Read(input, 0, input.Length);
                                        if (count <= 0)
                                                throw new InvalidOperationException();

                                        inflater.SetInput(input, 0, count);
                                }

                                if (length <= 0)
                                {
                                        if (!inflater.IsFinished())
                                                throw new InvalidOperationException();

                                        // The last 1024-byte read can run past the compressed data
                                        // into the next record. RemainingInput counts those unused
                                        // bytes, including whole bytes still held as bits, so
                                        // subtracting it puts the stream on the byte after this
                                        // entry's data. For example, data ending 300 bytes into a
                                        // read leaves 724, moving Position back 724.
                                        this.stream.Position -= inflater.RemainingInput;

                                        // Without flag bit 3 the header sizes are final, so the
                                        // consumed input and the produced output must match them
                                        // exactly.
                                        if ((flags & 8) == 0)
                                        {
                                                if ((inflater.TotalIn != compressedSize) || (inflater.TotalOut != size))
                                                        throw new InvalidOperationException();
                                        }

                                        inflater = new Inflater();
                                        finished = true;
                                }
                        }

                        // With flag bit 3 set, a trailing record follows the data and must start
                        // with this signature. Its two size fields are read to move past it.
                        if (finished && ((flags & 8) != 0))
                        {
                                signature = this.ReadInt32();
                                if (signature != 0x08074b50)
                                        throw new InvalidOperationException();

                                compressedSize = this.ReadInt32();
                                size = this.ReadInt32();
                        }

                        // Writes this pass's chunk. On the ending pass length is 0, so nothing is
                        // added.
                        output.Write(buffer, 0, length);
                }

                // The collected output becomes the entry's Data as one array of exactly the
                // decompressed length.
                output.Position = 0;
                buffer = new byte[(int)output.Length];
                output.Read(buffer, 0, buffer.Length);
                this.current.Data = buffer;

                return true;
        }

        /// <summary>
        /// Requires a single Read call to return all count bytes. Getting fewer, including at end
        /// of stream, throws.
        /// </summary>
        private byte[] ReadBytes(int count)
        {
                byte[] buffer = new byte[count];
                if (this.stream.Read(buffer, 0, count) != count)
                        throw new InvalidOperationException();

                return buffer;
        }

        /// <summary>
        /// Little-endian, so the bytes 0x34, 0x12 give 0x1234, and the result always lies in 0 to
        /// 65535.
        /// </summary>
        private int ReadUInt16()
        {
                byte[] buffer = this.ReadBytes(2);
                return buffer[0] | (buffer[1] << 8);
        }

        /// <summary>
        /// C# evaluates the left call first, so the first two bytes form the low half. A high half
        /// of 0x8000 or more shifts into the sign bit and makes the result negative.
        /// </summary>
        private int ReadInt32()
        {
                return this.ReadUInt16() | (this.ReadUInt16() << 16);
        }

        internal partial class Inflater
        {
                private int neededBits;
                private int repeatLength;
                private int repeatDistance;
                private int storedLength;
                private bool isLastBlock;
                /// <summary>
                /// Bytes handed out through Inflate.
                /// </summary>
                private int totalOut;
                /// <summary>
                /// Bytes passed to SetInput, including any not yet consumed. TotalIn subtracts
                /// those.
                /// </summary>
                private int totalIn;
                /// <summary>
                /// Bit reader over the current input chunk, and the source CopyStored draws from.
                /// </summary>
                private StreamManipulator input;
                private InflaterDynHeader dynHeader;
                private InflaterHuffmanTree literalLengthTree;
                private InflaterHuffmanTree distanceTree;
                /// <summary>
                /// Circular 32 KB buffer of decoded bytes. It serves both as the history that
                /// Repeat copies from and as the queue of output that CopyOutput drains.
                /// </summary>
                private byte[] window;
                /// <summary>
                /// Index where the next decoded byte is written, kept in 0..32767 by masking.
                /// </summary>
                private int windowEnd;
                /// <summary>
                /// Count of decoded bytes not yet copied out. They are the windowFilled bytes
                /// ending just before windowEnd, and Repeat and CopyStored keep the count at or
                /// below WindowSize.
                /// </summary>
                private int windowFilled;

                /// <summary>
                /// Deflate length codes 257 to 285 map by index to a base length and a count of
                /// extra bits to add. For example, index 8 is base 11 with 1 extra bit, covering
                /// lengths 11 and 12.
                /// </summary>
                private static int[] LengthBase = new int[] { 3, 4, 5, 6, 7, 8, 9, 10, 11, 13, 15, 17, 19, 23, 27, 31, 35, 43, 51, 59, 67, 83, 99, 115, 131, 163, 195, 227, 258 };
                private static int[] LengthExtraBits = new int[] { 0, 0, 0, 0, 0, 0, 0, 0, 1, 1, 1, 1, 2, 2, 2, 2, 3, 3, 3, 3, 4, 4, 4, 4, 5, 5, 5, 5, 0 };
                /// <summary>
                /// Distance codes 0 to 29 likewise map to a base distance and its extra bits. For
                /// example, code 4 is base 5 with 1 extra bit, covering distances 5 and 6.
                /// </summary>
                private static int[] DistanceBase = new int[] { 1, 2, 3, 4, 5, 7, 9, 13, 17, 25, 33, 49, 65, 97, 129, 193, 257, 385, 513, 769, 1025, 1537, 2049, 3073, 4097, 6145, 8193, 12289, 16385, 24577 };
                private static int[] DistanceExtraBits = new int[] { 0, 0, 0, 0, 1, 1, 2, 2, 3, 3, 4, 4, 5, 5, 6, 6, 7, 7, 8, 8, 9, 9, 10, 10, 11, 11, 12, 12, 13, 13 };
                private static int WindowSize = 32768;
                /// <summary>
                /// WindowMask is WindowSize minus 1, so index &amp; WindowMask wraps any index into
                /// the window, for example 32770 &amp; 32767 = 2.
                /// </summary>
                private static int WindowMask = 32767;

                /// <summary>
                /// Starts with an empty window and an empty bit reader, so nothing can be decoded
                /// until SetInput supplies bytes.
                /// </summary>
                public Inflater()
                {
                        this.window = new byte[WindowSize];
                        this.windowEnd = 0;
                        this.windowFilled = 0;
                        this.input = new StreamManipulator();
                        this.mode = 2;
                }

                /// <summary>
                /// Hands the chunk to the bit reader, which throws if the previous chunk still has
                /// unread bytes, and then counts the bytes toward totalIn.
                /// </summary>
                public void SetInput(byte[] buffer, int offset, int count)
                {
                        this.input.SetInput(buffer, offset, count);
                        this.totalIn += count;
                }

                /// <summary>
                /// Copies up to count decoded bytes into buffer. It first takes what the window
                /// already holds, then decodes more until the request is full, or until Decode
                /// stops producing and the window is empty. The result can be fewer than count,
                /// including 0.
                /// </summary>
                public int Inflate(byte[] buffer, int offset, int count)
                {
                        if (count < 0)
                                throw new ArgumentOutOfRangeException(Reflector.Text.EncodedStrings.Decode("ᓕᓎᓗᓐᓝᓑ"));

                        // A zero-byte request still lets decoding advance once, unless decoding
                        // has finished.
                        if (count == 0)
                        {
                                if (!this.IsFinished())
                                        this.Decode();

                                return 0;
                        }

                        int bytesCopied = 0;
                        do
                        {
                                // Draining the window first frees space, because Repeat and
                                // CopyStored never hold more than 32768 unread bytes.
                                int more = this.CopyOutput(buffer, offset, count);
                                offset += more;
                                bytesCopied += more;
                                this.totalOut += more;
                                count -= more;
                                if (count == 0)
                                        return bytesCopied;
                        }
                        while (this.Decode() || (this.windowFilled > 0));

                        return bytesCopied;
                }

                public bool IsNeedingInput
                {
                        get
                        {
                                return this.input.IsNeedingInput;
                        }
                }

                public int TotalOut
                {
                        get
                        {
                                return this.totalOut;
                        }
                }

                /// <summary>
                /// Counts only consumed bytes, so 1024 bytes given to SetInput with 724 still
                /// unread gives 300.
                /// </summary>
                public int TotalIn
                {
                        get
                        {
                                return this.totalIn - this.RemainingInput;
                        }
                }

                /// <summary>
                /// Includes whole bytes already pulled into the bit buffer, which lets MoveNext
                /// rewind the stream by exactly the unconsumed amount.
                /// </summary>
                public int RemainingInput
                {
                        get
                        {
                                return this.input.AvailableBytes;
                        }
                }

                /// <summary>
                /// Appends a back-reference by copying length bytes that start distance bytes
                /// behind windowEnd.
                /// </summary>
                internal void Repeat(int length, int distance)
                {
                        // The copied bytes join the unread output. More than 32768 unread bytes
                        // would overwrite bytes not yet copied out, so that case throws.
                        if ((this.windowFilled += length) > WindowSize)
                                throw new InvalidOperationException();

                        // Masking wraps a start that falls before index 0, so windowEnd 5 with
                        // distance 10 gives 32763.
                        int repeatStart = (this.windowEnd - distance) & WindowMask;
                        int border = WindowSize - length;
                        // The fast path requires that neither the source run nor the destination
                        // run crosses the end of the window, so no index wraps.
                        if ((repeatStart <= border) && (this.windowEnd < border))
                        {
                                // When length is at most distance, every source byte was written
                                // before this call, so one Array.Copy gives the right bytes.
                                if (length <= distance)
                                {
                                        Array.Copy(this.window, repeatStart, this.window, this.windowEnd, length);
                                        this.windowEnd += length;
                                }
                                else
                                {
                                        // When length exceeds distance, the run reads bytes it has
                                        // just written, so a forward byte-by-byte copy is needed
                                        // to repeat the pattern. Array.Copy would copy only the
                                        // old bytes, as if through a temporary buffer. For
                                        // example, distance 1 and length 4 after 'a' writes
                                        // 'aaaa'.
                                        while (length-- > 0)
                                                this.window[this.windowEnd++] = this.window[repeatStart++];
                                }
                        }
                        else
                        {
                                // Either run may cross the window end, so both indexes are masked
                                // after each byte.
                                while (length-- > 0)
                                {
                                        this.window[this.windowEnd++] = this.window[repeatStart++];
                                        this.windowEnd &= WindowMask;
                                        repeatStart &= WindowMask;
                                }
                        }
                }

                /// <summary>
                /// Copies uncompressed bytes straight from the bit reader into the window. The
                /// count is limited by the requested length, the free window space and the
                /// available input, and the number copied is returned, possibly fewer than asked.
                /// </summary>
                internal int CopyStored(StreamManipulator input, int length)
                {
                        length = Math.Min(Math.Min(length, WindowSize - this.windowFilled), input.AvailableBytes);

                        int copied;
                        int tailLength = WindowSize - this.windowEnd;
                        // A run that passes the window end is split. With windowEnd 32760 and
                        // length 20, 8 bytes fill the tail and 12 go to the start, leaving
                        // windowEnd at 12.
                        if (length > tailLength)
                        {
                                copied = input.CopyBytes(this.window, this.windowEnd, tailLength);
                                // The second piece is copied only if the first got all of its
                                // bytes, so the written bytes stay contiguous in the window.
                                if (copied == tailLength)
                                        copied += input.CopyBytes(this.window, 0, length - tailLength);
                        }
                        else
                        {
                                copied = input.CopyBytes(this.window, this.windowEnd, length);
                        }

                        this.windowEnd = (this.windowEnd + copied) & WindowMask;
                        this.windowFilled += copied;
                        return copied;
                }

                /// <summary>
                /// Moves the oldest unread bytes from the window into output, up to length bytes,
                /// and returns how many moved.
                /// </summary>
                internal int CopyOutput(byte[] output, int offset, int length)
                {
                        // If all unread bytes fit, the copy ends at windowEnd. Otherwise it ends
                        // length bytes after the oldest unread byte, masked into the window.
                        int copyEnd = this.windowEnd;
                        if (length > this.windowFilled)
                                length = this.windowFilled;
                        else
                                copyEnd = (this.windowEnd - this.windowFilled + length) & WindowMask;

                        int copied = length;
                        // A positive tailLength means the run wraps, and its first tailLength
                        // bytes lie at the top of the window. For example, windowEnd 10,
                        // windowFilled 30 and length 30 give copyEnd 10 and tailLength 20, so
                        // window[32748..32767] is copied and then window[0..9].
                        int tailLength = length - copyEnd;
                        if (tailLength > 0)
                        {
                                Array.Copy(this.window, WindowSize - tailLength, output, offset, tailLength);
                                offset += tailLength;
                                length = copyEnd;
                        }

                        Array.Copy(this.window, copyEnd - length, output, offset, length);
                        this.windowFilled -= copied;
                        if (this.windowFilled < 0)
                                throw new InvalidOperationException();

                        return copied;
                }
        }

        /// <summary>
        /// Reads a dynamic Huffman block header step by step: the three counts, then the
        /// code-length code lengths, then the literal/length and distance code lengths. Decode
        /// keeps its place in mode and position. A call that runs out of bits returns false, and
        /// the next call after more input resumes where it stopped.
        /// </summary>
        internal class InflaterDynHeader
        {
                /// <summary>
                /// Lengths for the 19 code-length symbols, stored by symbol number and released
                /// once their tree is built.
                /// </summary>
                private byte[] codeLengths;
                /// <summary>
                /// Code lengths for all literal/length symbols, followed by those for all distance
                /// symbols.
                /// </summary>
                private byte[] lengths;
                private InflaterHuffmanTree codeLengthTree;
                /// <summary>
                /// Decode state. Steps 0 to 2 read the counts, 3 reads the code-length lengths, 4
                /// reads symbols and 5 reads a repeat count. It starts at 0.
                /// </summary>
                private int mode;
                private int literalCount;
                private int distanceCount;
                private int codeLengthCount;
                /// <summary>
                /// 0 for symbol 16, 1 for 17 and 2 for 18. It indexes RepeatBits and RepeatMinimum.
                /// </summary>
                private int repeatSymbol;
                /// <summary>
                /// The length that symbol 16 repeats. It is set to 0 for symbols 17 and 18.
                /// </summary>
                private byte lastLength;
                private int position;
                private int totalCount;

                /// <summary>
                /// Symbol 16 repeats the previous length 3 to 6 times using 2 extra bits. Symbol 17
                /// repeats zero 3 to 10 times using 3 bits. Symbol 18 repeats zero 11 to 138 times
                /// using 7 bits.
                /// </summary>
                private static readonly int[] RepeatMinimum = new int[] { 3, 3, 11 };
                private static readonly int[] RepeatBits = new int[] { 2, 3, 7 };
                /// <summary>
                /// The code-length lengths arrive in this symbol order, so the first 3-bit value
                /// belongs to symbol 16.
                /// </summary>
                private static readonly int[] CodeLengthOrder = new int[] { 16, 17, 18, 0, 8, 7, 9, 6, 10, 5, 11, 4, 12, 3, 13, 2, 14, 1, 15 };

                /// <summary>
                /// Returns true once every length is filled, and false when input runs out. Each
                /// field is peeked and dropped only after it is fully available, so no bits are
                /// lost between calls.
                /// </summary>
                public bool Decode(StreamManipulator input)
                {
                        while (true)
                        {
                                if (this.mode == 0)
                                {
                                        this.literalCount = input.PeekBits(5);
                                        if (this.literalCount < 0)
                                                return false;

                                        // 5 bits give 257 to 288 literal/length codes.
                                        this.literalCount += 257;
                                        input.DropBits(5);
                                        this.mode = 1;
                                }

                                if (this.mode == 1)
                                {
                                        this.distanceCount = input.PeekBits(5);
                                        if (this.distanceCount < 0)
                                                return false;

                                        // 5 bits give 1 to 32 distance codes.
                                        this.distanceCount++;
                                        input.DropBits(5);
                                        this.totalCount = this.literalCount + this.distanceCount;
                                        this.lengths = new byte[this.totalCount];
                                        this.mode = 2;
                                }

                                if (this.mode == 2)
                                {
                                        this.codeLengthCount = input.PeekBits(4);
                                        if (this.codeLengthCount < 0)
                                                return false;

                                        // 4 bits give 4 to 19 code-length lengths. Symbols that
                                        // are not sent stay 0 in the fresh 19-entry array.
                                        this.codeLengthCount += 4;
                                        input.DropBits(4);
                                        this.codeLengths = new byte[19];
                                        this.position = 0;
                                        this.mode = 3;
                                }

                                if (this.mode == 3)
                                {
                                        while (this.position < this.codeLengthCount)
                                        {
                                                int length = input.PeekBits(3);
                                                if (length < 0)
                                                        return false;

                                                input.DropBits(3);
                                                this.codeLengths[CodeLengthOrder[this.position]] = (byte)length;
                                                this.position++;
                                        }

                                        this.codeLengthTree = new InflaterHuffmanTree(this.codeLengths);
                                        this.codeLengths = null;
                                        this.position = 0;
                                        this.mode = 4;
                                }

                                if (this.mode == 4)
                                {
                                        int symbol;
                                        // Symbols 0 to 15 are lengths stored as they are. The mask
                                        // test also stops on -1, which means more bits are needed,
                                        // and on 16 to 18.
                                        while (((symbol = this.codeLengthTree.GetSymbol(input)) & ~15) == 0)
                                        {
                                                this.lengths[this.position++] = this.lastLength = (byte)symbol;
                                                if (this.position == this.totalCount)
                                                        return true;
                                        }

                                        // Returning here leaves mode at 4, so the next call
                                        // retries the same symbol.
                                        if (symbol < 0)
                                                return false;

                                        if (symbol >= 17)
                                                this.lastLength = 0;
                                        else if (this.position == 0)
                                                throw new InvalidOperationException();

                                        this.repeatSymbol = symbol - 16;
                                        this.mode = 5;
                                }

                                if (this.mode == 5)
                                {
                                        int bits = RepeatBits[this.repeatSymbol];
                                        int count = input.PeekBits(bits);
                                        if (count < 0)
                                                return false;

                                        input.DropBits(bits);
                                        count += RepeatMinimum[this.repeatSymbol];
                                        // A repeat may not run past the total count. For example,
                                        // symbol 18 with extra bits 5 writes 16 zeros.
                                        if (this.position + count > this.totalCount)
                                                throw new InvalidOperationException();

                                        while (count-- > 0)
                                                this.lengths[this.position++] = this.lastLength;

                                        if (this.position == this.totalCount)
                                                return true;

                                        this.mode = 4;
                                }
                        }
                }

                /// <summary>
                /// Only meaningful after Decode has returned true. The first literalCount lengths
                /// become a new tree on every access.
                /// </summary>
                public InflaterHuffmanTree LiteralLengthTree
                {
                        get
                        {
                                byte[] literalLengths = new byte[this.literalCount];
                                Array.Copy(this.lengths, 0, literalLengths, 0, this.literalCount);
                                return new InflaterHuffmanTree(literalLengths);
                        }
                }

                /// <summary>
                /// Uses the distanceCount lengths that follow the literal/length ones, again
                /// building a new tree per access.
                /// </summary>
                public InflaterHuffmanTree DistanceTree
                {
                        get
                        {
                                byte[] distanceLengths = new byte[this.distanceCount];
                                Array.Copy(this.lengths, this.literalCount, distanceLengths, 0, this.distanceCount);
                                return new InflaterHuffmanTree(distanceLengths);
                        }
                }
        }

        internal partial class InflaterHuffmanTree
        {
                /// <summary>
                /// Lookup table indexed by code bits. A non-negative entry packs symbol &lt;&lt; 4
                /// with the code length in its low 4 bits. For a negative entry, the negated high
                /// part gives a subtable start and the low 4 bits give the total bit length to
                /// peek.
                /// </summary>
                private short[] tree;

                /// <summary>
                /// Decodes one symbol and drops its bits, or returns -1 and consumes nothing when
                /// too few bits are available.
                /// </summary>
                public int GetSymbol(StreamManipulator input)
                {
                        int lookahead = input.PeekBits(9);
                        int symbol;
                        if (lookahead >= 0)
                        {
                                symbol = this.tree[lookahead];
                                if (symbol >= 0)
                                {
                                        input.DropBits(symbol & 15);
                                        return symbol >> 4;
                                }

                                // For longer codes, the bits past the first 9 (lookahead >> 9)
                                // select the entry within the subtable.
                                int subtree = -(symbol >> 4);
                                int bitLength = symbol & 15;
                                if ((lookahead = input.PeekBits(bitLength)) >= 0)
                                {
                                        symbol = this.tree[subtree | (lookahead >> 9)];
                                        input.DropBits(symbol & 15);
                                        return symbol >> 4;
                                }

                                // Near the end of input, it tries the bits that remain and accepts
                                // the entry only if its code fits in them.
                                int availableBits = input.AvailableBits;
                                lookahead = input.PeekBits(availableBits);
                                symbol = this.tree[subtree | (lookahead >> 9)];
                                if ((symbol & 15) <= availableBits)
                                {
                                        input.DropBits(symbol & 15);
                                        return symbol >> 4;
                                }

                                return -1;
                        }

                        // Fewer than 9 bits are left even after refilling, so it looks up with
                        // what remains and accepts only a direct entry whose length fits.
                        int bits = input.AvailableBits;
                        lookahead = input.PeekBits(bits);
                        symbol = this.tree[lookahead];
                        if ((symbol >= 0) && ((symbol & 15) <= bits))
                        {
                                input.DropBits(symbol & 15);
                                return symbol >> 4;
                        }

                        return -1;
                }

                /// <summary>
                /// Reverses the order of the four nibbles of a 16-bit value and maps each nibble
                /// through table. With a table of 4-bit reversals, this reverses all 16 bits.
                /// </summary>
                private static short BitReverse(int value, byte[] table)
                {
                        return (short)((table[value & 15] << 12) | (table[(value >> 4) & 15] << 8) | (table[(value >> 8) & 15] << 4) | table[value >> 12]);
                }
        }

        /// <summary>
        /// Bit reader over a byte array that reads the least significant bit first and refills its
        /// 32-bit buffer two bytes at a time. SetInput and CopyBytes keep the count of unread array
        /// bytes even, so every refill has two bytes to take.
        /// </summary>
        internal class StreamManipulator
        {
                private byte[] inputBuffer;
                private int inputStart;
                private int inputEnd;
                /// <summary>
                /// Pending bits, with the oldest in the lowest position.
                /// </summary>
                private uint bitBuffer;
                private int bitsInBuffer;

                /// <summary>
                /// Returns the next bitCount bits without consuming them, or -1 if there are too
                /// few and the array is exhausted. One refill adds 16 bits. For example, with 3
                /// bits buffered and the bytes 0x12, 0x34 next, the buffer gains 0x3412 &lt;&lt; 3
                /// and holds 19 bits.
                /// </summary>
                public int PeekBits(int bitCount)
                {
                        if (this.bitsInBuffer < bitCount)
                        {
                                if (this.inputStart == this.inputEnd)
                                        return -1;

                                this.bitBuffer |= ((uint)(this.inputBuffer[this.inputStart++] & 0xff) | ((this.inputBuffer[this.inputStart++] & 0xffu) << 8)) << this.bitsInBuffer;
                                this.bitsInBuffer += 16;
                        }

                        return (int)(this.bitBuffer & ((1 << bitCount) - 1));
                }

                /// <summary>
                /// Callers peek at least bitCount bits first. Dropping more than bitsInBuffer would
                /// leave a negative count.
                /// </summary>
                public void DropBits(int bitCount)
                {
                        this.bitBuffer >>= bitCount;
                        this.bitsInBuffer -= bitCount;
                }

                public int AvailableBits
                {
                        get
                        {
                                return this.bitsInBuffer;
                        }
                }

                /// <summary>
                /// Counts unread array bytes plus whole bytes waiting in the bit buffer, so 10
                /// array bytes and 19 buffered bits count as 12.
                /// </summary>
                public int AvailableBytes
                {
                        get
                        {
                                return this.inputEnd - this.inputStart + (this.bitsInBuffer >> 3);
                        }
                }

                /// <summary>
                /// Discards the partial byte, so 13 buffered bits drop 5 and leave 8.
                /// </summary>
                public void SkipToByteBoundary()
                {
                        this.bitBuffer >>= this.bitsInBuffer & 7;
                        this.bitsInBuffer &= ~7;
                }

                /// <summary>
                /// Only the array is checked, so bits may still be buffered.
                /// </summary>
                public bool IsNeedingInput
                {
                        get
                        {
                                return this.inputStart == this.inputEnd;
                        }
                }

                /// <summary>
                /// Copies whole bytes, first those held in the bit buffer and then straight from
                /// the array, and returns how many. The count is fewer than length when input runs
                /// short.
                /// </summary>
                public int CopyBytes(byte[] output, int offset, int length)
                {
                        if (length < 0)
                                throw new ArgumentOutOfRangeException(Reflector.Text.EncodedStrings.Decode("ᓕᓎᓗᓐᓝᓑ"));

                        // Buffered bits must form whole bytes, as after SkipToByteBoundary, or it
                        // throws.
                        if ((this.bitsInBuffer & 7) != 0)
                                throw new InvalidOperationException();

                        int count = 0;
                        while ((this.bitsInBuffer > 0) && (length > 0))
                        {
                                output[offset++] = (byte)this.bitBuffer;
                                this.bitBuffer >>= 8;
                                this.bitsInBuffer -= 8;
                                length--;
                                count++;
                        }

                        if (length != 0)
                        {
                                int available = this.inputEnd - this.inputStart;
                                if (length > available)
                                        length = available;

                                Array.Copy(this.inputBuffer, this.inputStart, output, offset, length);
                                this.inputStart += length;

                                // An odd number of array bytes left would break the two-byte
                                // refill in PeekBits, so one byte moves into the bit buffer. The
                                // buffer is empty here, because the loop above drained it before
                                // length ran out.
                                if (((this.inputStart - this.inputEnd) & 1) != 0)
                                {
                                        this.bitBuffer = this.inputBuffer[this.inputStart++] & 0xffu;
                                        this.bitsInBuffer = 8;
                                }
                        }

                        return count + length;
                }

                /// <summary>
                /// Takes a new array only after the previous one is fully read, and throws
                /// otherwise. Buffered bits are kept.
                /// </summary>
                public void SetInput(byte[] buffer, int offset, int count)
                {
                        if (this.inputStart < this.inputEnd)
                                throw new InvalidOperationException();

                        int end = offset + count;
                        if ((offset < 0) || (offset > end))
                                throw new ArgumentOutOfRangeException(Reflector.Text.EncodedStrings.Decode("ᓘᓏᓏᓜᓎᓝ"));

                        if (end > buffer.Length)
                                throw new ArgumentOutOfRangeException(Reflector.Text.EncodedStrings.Decode("ᓎᓗᓍ"));

                        // An odd count moves the first byte into the bit buffer above the bits
                        // already there, leaving an even number in the array for PeekBits.
                        if ((count & 1) != 0)
                        {
                                this.bitBuffer |= (buffer[offset++] & 0xffu) << this.bitsInBuffer;
                                this.bitsInBuffer += 8;
                        }

                        this.inputBuffer = buffer;
                        this.inputStart = offset;
                        this.inputEnd = end;
                }
        }
}
