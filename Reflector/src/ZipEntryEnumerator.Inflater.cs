using System;

internal partial class ZipEntryEnumerator
{
        internal partial class Inflater
        {
                /// <summary>
                /// The decoding mode: 2 reads a block header, 3 and 4 the stored length and its
                /// complement, 5 copies stored bytes, 6 reads a dynamic header, 7 to 10 decode
                /// a Huffman block (symbol, length bits, distance code, distance bits), and 11
                /// means the last block is done. Modes below 2 belong to zlib headers, which
                /// raw deflate entries do not have.
                /// </summary>
                private int mode;

                /// <summary>
                /// The fixed codes of RFC 1951, 3.2.6: literals 0 to 143 take 8 bits, 144 to 255
                /// take 9, 256 to 279 take 7 and 280 to 287 take 8; all 32 distances take 5.
                /// </summary>
                private static readonly InflaterHuffmanTree FixedLiteralLengthTree = new InflaterHuffmanTree(FixedLengths(288));
                private static readonly InflaterHuffmanTree FixedDistanceTree = new InflaterHuffmanTree(FixedLengths(32));

                private static byte[] FixedLengths(int count)
                {
                        byte[] lengths = new byte[count];
                        for (int i = 0; i < count; i++)
                        {
                                if (count == 32)
                                        lengths[i] = 5;
                                else
                                        lengths[i] = (byte)((i < 144) ? 8 : (i < 256) ? 9 : (i < 280) ? 7 : 8);
                        }

                        return lengths;
                }

                /// <summary>
                /// Raw deflate has no preset dictionary, so the inflater never waits for one.
                /// </summary>
                public bool IsNeedingDictionary()
                {
                        return false;
                }

                /// <summary>
                /// True once the last block is decoded and every byte of it was copied out.
                /// </summary>
                public bool IsFinished()
                {
                        return (this.mode == 11) && (this.windowFilled == 0);
                }

                /// <summary>
                /// One decoding step. Returns true while it can go on, false when it needs input or
                /// the last block is done; a Huffman block stops early when the window has no room
                /// for a longest run, so the caller copies output out first.
                /// </summary>
                private bool Decode()
                {
                        switch (this.mode)
                        {
                                case 2:
                                        // BFINAL, then BTYPE: 0 stored, 1 fixed, 2 dynamic.
                                        int header = this.input.PeekBits(3);
                                        if (header < 0)
                                                return false;

                                        this.input.DropBits(3);
                                        this.isLastBlock = (header & 1) != 0;
                                        switch (header >> 1)
                                        {
                                                case 0:
                                                        this.input.SkipToByteBoundary();
                                                        this.mode = 3;
                                                        break;

                                                case 1:
                                                        this.literalLengthTree = FixedLiteralLengthTree;
                                                        this.distanceTree = FixedDistanceTree;
                                                        this.mode = 7;
                                                        break;

                                                case 2:
                                                        this.dynHeader = new InflaterDynHeader();
                                                        this.mode = 6;
                                                        break;

                                                default:
                                                        throw new InvalidOperationException();
                                        }

                                        return true;

                                case 3:
                                        this.storedLength = this.input.PeekBits(16);
                                        if (this.storedLength < 0)
                                                return false;

                                        this.input.DropBits(16);
                                        this.mode = 4;
                                        return true;

                                case 4:
                                        // NLEN is the ones' complement of LEN.
                                        int complement = this.input.PeekBits(16);
                                        if (complement < 0)
                                                return false;

                                        this.input.DropBits(16);
                                        if (complement != (this.storedLength ^ 0xffff))
                                                throw new InvalidOperationException();

                                        this.mode = 5;
                                        return true;

                                case 5:
                                        this.storedLength -= this.CopyStored(this.input, this.storedLength);
                                        if (this.storedLength == 0)
                                        {
                                                this.mode = this.isLastBlock ? 11 : 2;
                                                return true;
                                        }

                                        // Short of input, or the window is full until it is copied out.
                                        return this.input.AvailableBytes > 0;

                                case 6:
                                        if (!this.dynHeader.Decode(this.input))
                                                return false;

                                        this.literalLengthTree = this.dynHeader.LiteralLengthTree;
                                        this.distanceTree = this.dynHeader.DistanceTree;
                                        this.dynHeader = null;
                                        this.mode = 7;
                                        return true;

                                case 11:
                                        return false;
                        }

                        return this.DecodeHuffman();
                }

                /// <summary>
                /// Decodes literals and runs until the block ends, input runs out, or fewer than 258
                /// bytes of the window are free.
                /// </summary>
                private bool DecodeHuffman()
                {
                        while (WindowSize - this.windowFilled >= 258)
                        {
                                if (this.mode == 7)
                                {
                                        int symbol = this.literalLengthTree.GetSymbol(this.input);
                                        if (symbol < 0)
                                                return false;

                                        if (symbol < 256)
                                        {
                                                this.window[this.windowEnd] = (byte)symbol;
                                                this.windowEnd = (this.windowEnd + 1) & WindowMask;
                                                this.windowFilled++;
                                                continue;
                                        }

                                        if (symbol == 256)
                                        {
                                                this.mode = this.isLastBlock ? 11 : 2;
                                                return true;
                                        }

                                        // Length symbols 286 and 287 take part in the fixed code but
                                        // never occur in valid data.
                                        symbol -= 257;
                                        if (symbol >= LengthBase.Length)
                                                throw new InvalidOperationException();

                                        this.repeatLength = LengthBase[symbol];
                                        this.neededBits = LengthExtraBits[symbol];
                                        this.mode = 8;
                                }

                                if (this.mode == 8)
                                {
                                        if (this.neededBits > 0)
                                        {
                                                int extra = this.input.PeekBits(this.neededBits);
                                                if (extra < 0)
                                                        return false;

                                                this.input.DropBits(this.neededBits);
                                                this.repeatLength += extra;
                                        }

                                        this.mode = 9;
                                }

                                if (this.mode == 9)
                                {
                                        int symbol = this.distanceTree.GetSymbol(this.input);
                                        if (symbol < 0)
                                                return false;

                                        if (symbol >= DistanceBase.Length)
                                                throw new InvalidOperationException();

                                        this.repeatDistance = DistanceBase[symbol];
                                        this.neededBits = DistanceExtraBits[symbol];
                                        this.mode = 10;
                                }

                                if (this.mode == 10)
                                {
                                        if (this.neededBits > 0)
                                        {
                                                int extra = this.input.PeekBits(this.neededBits);
                                                if (extra < 0)
                                                        return false;

                                                this.input.DropBits(this.neededBits);
                                                this.repeatDistance += extra;
                                        }

                                        this.Repeat(this.repeatLength, this.repeatDistance);
                                        this.mode = 7;
                                }
                        }

                        return true;
                }
        }

        internal partial class InflaterHuffmanTree
        {
                /// <summary>
                /// Each 4-bit value with its bits in reverse order, for BitReverse.
                /// </summary>
                private static readonly byte[] NibbleReverse = new byte[] { 0, 8, 4, 12, 2, 10, 6, 14, 1, 9, 5, 13, 3, 11, 7, 15 };

                /// <summary>
                /// Builds the canonical code of RFC 1951, 3.2.2, from one length per symbol (0 for
                /// unused). Codes of up to 9 bits fill the first table at every index whose low bits
                /// are the reversed code; a longer code goes into the subtable of its first 9 bits,
                /// which has room for the longest code sharing them.
                /// </summary>
                public InflaterHuffmanTree(byte[] codeLengths)
                {
                        int[] counts = new int[16];
                        for (int i = 0; i < codeLengths.Length; i++)
                                counts[codeLengths[i]]++;

                        counts[0] = 0;
                        int[] nextCode = new int[16];
                        int code = 0;
                        for (int bits = 1; bits <= 15; bits++)
                        {
                                code = (code + counts[bits - 1]) << 1;
                                nextCode[bits] = code;
                        }

                        // More codes than the lengths leave room for.
                        if (code + counts[15] > (1 << 15))
                                throw new InvalidOperationException();

                        int[] reversed = new int[codeLengths.Length];
                        int[] subtableBits = new int[512];
                        for (int symbol = 0; symbol < codeLengths.Length; symbol++)
                        {
                                int length = codeLengths[symbol];
                                if (length == 0)
                                        continue;

                                reversed[symbol] = BitReverse(nextCode[length]++ << (16 - length), NibbleReverse);
                                if ((length > 9) && (length > subtableBits[reversed[symbol] & 511]))
                                        subtableBits[reversed[symbol] & 511] = length;
                        }

                        // Subtables follow the first table, largest first, so each base is a multiple
                        // of its size and OR-ing in the index works. A base must fit in 12 bits of a
                        // negative short.
                        int[] subtableBase = new int[512];
                        int size = 512;
                        for (int bits = 15; bits > 9; bits--)
                        {
                                for (int prefix = 0; prefix < 512; prefix++)
                                {
                                        if (subtableBits[prefix] == bits)
                                        {
                                                if (size > 2048)
                                                        throw new NotSupportedException();

                                                subtableBase[prefix] = size;
                                                size += 1 << (bits - 9);
                                        }
                                }
                        }

                        this.tree = new short[size];
                        for (int prefix = 0; prefix < 512; prefix++)
                        {
                                if (subtableBits[prefix] > 9)
                                        this.tree[prefix] = (short)((-subtableBase[prefix] << 4) | subtableBits[prefix]);
                        }

                        for (int symbol = 0; symbol < codeLengths.Length; symbol++)
                        {
                                int length = codeLengths[symbol];
                                if (length == 0)
                                        continue;

                                short entry = (short)((symbol << 4) | length);
                                if (length <= 9)
                                {
                                        for (int i = reversed[symbol]; i < 512; i += 1 << length)
                                                this.tree[i] = entry;
                                }
                                else
                                {
                                        int prefix = reversed[symbol] & 511;
                                        int end = 1 << (subtableBits[prefix] - 9);
                                        for (int i = reversed[symbol] >> 9; i < end; i += 1 << (length - 9))
                                                this.tree[subtableBase[prefix] | i] = entry;
                                }
                        }
                }
        }
}
