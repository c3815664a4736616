/*
 * Holds one array dimension as a lower and an upper bound. It compares equal to any
 * IArrayDimension with the same two bounds, and it hashes from their sum.
 */
namespace Reflector.CodeModel.Memory
{
        using System;

        public class ArrayDimension : IArrayDimension
        {
                private int lowerBound;
                private int upperBound;

                #region IArrayDimension Members

                public int LowerBound
                {
                        get
                        {
                                return this.lowerBound;
                        }
                        set
                        {
                                this.lowerBound = value;
                        }
                }

                public int UpperBound
                {
                        get
                        {
                                return this.upperBound;
                        }
                        set
                        {
                                this.upperBound = value;
                        }
                }

                #endregion

                /// <summary>
                /// Equality accepts any IArrayDimension implementation, not only this class, as
                /// long as both bounds match.
                /// </summary>
                public override bool Equals(object obj)
                {
                        if (this == obj)
                                return true;

                        IArrayDimension arrayDimension = obj as IArrayDimension;
                        if (arrayDimension == null)
                                return false;

                        return ((this.LowerBound == arrayDimension.LowerBound) && (this.UpperBound == arrayDimension.UpperBound));
                }

                public override int GetHashCode()
                {
                        // Summing keeps equal dimensions hashing alike. Different pairs with the
                        // same sum share a hash, for example 0..9 and 1..8 both give 9.
                        return this.LowerBound + this.UpperBound;
                }
        }
}
