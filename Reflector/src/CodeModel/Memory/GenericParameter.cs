/*
 * Describes a declared generic parameter by owner, position, name, variance, constraints and
 * custom attributes. Both collections are created on first read, so callers always get a list to
 * add to. Resolve always returns null. Equality goes to the shared comparison helper, while
 * hashing, sorting and text all use Name.
 */
namespace Reflector.CodeModel.Memory
{
    using System;

    public class GenericParameter : IGenericParameter
    {
        #region Members
        private IGenericArgumentProvider provider;
        private int position;
        private string name;
        private GenericParameterVariance variance;
        private ITypeCollection constraints;
        private ICustomAttributeCollection attributes;
        #endregion

        #region IType Members
        public IType Resolve()
        {
            return null;
        }
        #endregion

        #region ICustomAttributeProvider Members
        public ICustomAttributeCollection Attributes
        {
            get
            {
                // Created on first access and then kept, so every later read returns the same
                // collection and items added through it persist.
                if (this.attributes == null)
                {
                    this.attributes = new CustomAttributeCollection();
                }

                return this.attributes;
            }
        }
        #endregion

        #region IGenericArgument Members
        public IGenericArgumentProvider Owner
        {
            get { return this.provider; }
            set
            {
                if (!object.ReferenceEquals(this.provider, value))
                {
                    this.provider = value;
                }
            }
        }

        public int Position
        {
            get { return this.position; }
            set
            {
                if (this.position != value)
                {
                    this.position = value;
                }
            }
        }
        #endregion

        #region IGenericParameter Members
        public GenericParameterVariance Variance
        {
            get { return this.variance; }
            set
            {
                if (this.variance != value)
                {
                    this.variance = value;
                }
            }
        }

        public string Name
        {
            get { return this.name; }
            set
            {
                if (this.name != value)
                {
                    this.name = value;
                }
            }
        }

        public ITypeCollection Constraints
        {
            get
            {
                // Follows the same lazy pattern as Attributes: an unread constraint list costs
                // nothing, and once it has been read the same TypeCollection is returned each
                // time.
                if (this.constraints == null)
                {
                    this.constraints = new TypeCollection();
                }

                return this.constraints;
            }
        }
        #endregion

        #region Object Overrides
        public override bool Equals(object obj)
        {
            if (this == obj) return true;

            IType type = obj as IType;
            return (type != null) && CodeModelComparison.AreEqual(this, type);
        }

        public override int GetHashCode()
        {
            // Name must be set before hashing or sorting, since both call it directly.
            return this.Name.GetHashCode();
        }

        public override string ToString()
        {
            return this.Name;
        }
        #endregion

        #region IComparable Members
        public int CompareTo(object obj)
        {
            if (this == obj) return 0;

            IGenericParameter parameter = obj as IGenericParameter;
            if (parameter != null)
            {
                // String.CompareTo is culture-sensitive, so the order follows the current
                // culture's rules for names; objects that are not generic parameters sort after
                // this one.
                return this.Name.CompareTo(parameter.Name);
            }

            return -1;
        }
        #endregion
    }
}
