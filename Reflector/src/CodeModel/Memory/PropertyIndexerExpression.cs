/*
 * Models an indexed property access as a property reference expression plus an ordered list of
 * index expressions. Equality needs an equal target and pairwise-equal indices in the same order,
 * the hash comes from the target alone, and ToString renders the access in bracket form.
 */
using System;
using System.Globalization;
using System.IO;

namespace Reflector.CodeModel.Memory
{
    public class PropertyIndexerExpression : Expression, IPropertyIndexerExpression
    {
        #region Target
        private IPropertyReferenceExpression target;
        public IPropertyReferenceExpression Target
        {
            get { return this.target; }
            set { if (this.target != value) { this.target = value; } }
        }
        #endregion

        #region Indices
        private IExpressionCollection indices;
        public IExpressionCollection Indices
        {
            get
            {
                // Created on first read so Equals and ToString can count indices without a null
                // check.
                if (this.indices == null)
                    this.indices = new ExpressionCollection();
                return this.indices;
            }
        }
        #endregion

        #region Equals
        public override bool Equals(object obj)
        {
            if (object.ReferenceEquals(this, obj)) return true;
            IPropertyIndexerExpression other = obj as IPropertyIndexerExpression;
            if (other != null)
            {
                if (!this.Target.Equals(other.Target))
                    return false;
                // A count mismatch ends the comparison before the pairwise loop, so indices are
                // only compared by position when both lists are the same length.
                if (this.Indices.Count != other.Indices.Count)
                    return false;
                for (int index = 0; index < this.Indices.Count; index++)
                {
                    if (!this.Indices[index].Equals(other.Indices[index]))
                        return false;
                }
                return true;
            }
            return false;
        }
        #endregion

        #region GetHashCode
        public override int GetHashCode()
        {
            // Only the target feeds the hash, so accesses that differ just in their indices land
            // in the same bucket.
            return this.Target.GetHashCode();
        }
        #endregion

        #region ToString
        public override string ToString()
        {
            using (StringWriter writer = new StringWriter(CultureInfo.InvariantCulture))
            {
                // Writes the target's own target, the object the property is read from, and not
                // the property's name.
                writer.Write(this.Target.Target.ToString());
                writer.Write("[");
                // Example: an object whose text is list with indices i and j gives "list[i, j]";
                // commas go before every index but the first.
                for (int index = 0; index < this.Indices.Count; index++)
                {
                    if (index != 0)
                    {
                        writer.Write(", ");
                    }
                    writer.Write(this.Indices[index]);
                }
                writer.Write("]");
                return writer.ToString();
            }
        }
        #endregion
    }
}
