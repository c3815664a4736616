/*
 * Holds a property's declaring type, name, type, parameters, accessor method references,
 * initializer, documentation, attributes and two name flags packed into one bit field. Equality
 * and ordering are delegated to CodeModelComparison against any IPropertyReference, so a
 * declaration can be compared with a plain reference. Resolve returns the object itself, since it
 * is already the resolved form.
 */
using System;

namespace Reflector.CodeModel.Memory
{
    public class PropertyDeclaration : IPropertyDeclaration
    {
        #region PropertyDeclaring
        public IPropertyDeclaration Resolve()
        {
            // Returning this lets callers resolve references and declarations alike without
            // checking which one they hold.
            return this;
        }
        #endregion

        #region DeclaringType
        private IType declaringType;
        public IType DeclaringType
        {
            get { return this.declaringType; }
            set { this.declaringType = value; }
        }
        #endregion

        #region Name
        private string name;
        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }
        #endregion

        #region Type
        private IType propertyType;
        public IType PropertyType
        {
            get { return this.propertyType; }
            set { this.propertyType = value; }
        }
        #endregion

        #region Parameters
        private ParameterDeclarationCollection parameters;
        public IParameterDeclarationCollection Parameters
        {
            get
            {
                // Created on first read so the collection is never null; a property without index
                // parameters keeps it empty.
                if (this.parameters == null)
                    this.parameters = new ParameterDeclarationCollection();
                return this.parameters;
            }
        }
        #endregion

        #region SetMethod
        private IMethodReference setMethodReference;
        public IMethodReference SetMethod
        {
            get { return this.setMethodReference; }
            set { this.setMethodReference = value; }
        }
        #endregion

        #region GetMethod
        private IMethodReference getMethodReference;
        public IMethodReference GetMethod
        {
            get { return this.getMethodReference; }
            set { this.getMethodReference = value; }
        }
        #endregion

        #region InitialValue
        private IExpression initializer;
        public IExpression Initializer
        {
            get { return this.initializer; }
            set { this.initializer = value; }
        }
        #endregion

        #region ISpecialName
        /// <summary>
        /// One ushort carries both flags, bit value 512 for SpecialName and 1024 for
        /// RuntimeSpecialName, so both read false until set.
        /// </summary>
        private ushort flags;
        public bool SpecialName
        {
            // True when bit 512 is set, regardless of the other bit.
            get { return ((this.flags & 512) != 0); }
            // Only this bit is cleared before the new value is or-ed in, so the other flag
            // survives. Example: with flags at 1536, setting SpecialName to false gives 1024.
            set { this.flags = (ushort)((this.flags & ~512) | (value ? 512 : 0)); }
        }
        #endregion

        #region RuntimeSpecialName
        public bool RuntimeSpecialName
        {
            get { return ((this.flags & 1024) != 0); }
            // Same clear-then-set pattern on bit 1024; example: with flags at 512, setting this to
            // true gives 1536 and leaves SpecialName on.
            set { this.flags = (ushort)((this.flags & ~1024) | (value ? 1024 : 0)); }
        }
        #endregion

        #region Attributes
        private CustomAttributeCollection attributes;
        public ICustomAttributeCollection Attributes
        {
            get
            {
                if (this.attributes == null)
                    this.attributes = new CustomAttributeCollection();
                return this.attributes;
            }
        }
        #endregion

        #region Documentation
        private string documentation;
        public string Documentation
        {
            get { return this.documentation; }
            set { this.documentation = value; }
        }
        #endregion

        #region Equals
        public override bool Equals(object obj)
        {
            // The same-instance shortcut skips the structural comparison entirely.
            if (object.ReferenceEquals(this, obj)) return true;
            IPropertyReference property = obj as IPropertyReference;
            // Any IPropertyReference is accepted, so a declaration and a reference describing the
            // same property can compare equal.
            return (property != null) && CodeModelComparison.AreEqual(this, property);
        }
        #endregion

        #region GetHashCode
        public override int GetHashCode()
        {
            // The hash uses only Name, so Name must be set before the object is hashed, and
            // properties sharing a name share a bucket.
            return this.Name.GetHashCode();
        }
        #endregion

        #region ToString
        public override string ToString()
        {
            return this.Name;
        }
        #endregion

        #region CompareTo
        public int CompareTo(object obj)
        {
            IPropertyReference other = obj as IPropertyReference;
            if (other != null)
            {
                // Ordering is delegated so declarations and references sort by the same rules.
                return CodeModelComparison.CompareProperties(this, other);
            }
            // Comparing with anything that is not an IPropertyReference, null included, throws
            // instead of picking an order.
            throw new NotSupportedException();
        }
        #endregion
    }
}
