/*
 * Refers to a property by declaring type, name, property type and parameters, and finds the
 * matching declaration on demand. Resolve resolves the declaring type, scans its properties for
 * the same name and an equal property type, and remembers the hit through a weak reference.
 * Equality, ordering and hashing follow the same rules as for property declarations, so a
 * reference and a declaration can compare equal.
 */
using System;

namespace Reflector.CodeModel.Memory
{
    public class PropertyReference : IPropertyReference
    {
        /// <summary>
        /// Holds the last resolved declaration without keeping it alive; once it is collected, the
        /// next Resolve searches again.
        /// </summary>
        private WeakReference cached;

        #region Equals
        public override bool Equals(object obj)
        {
            IPropertyReference property = obj as IPropertyReference;
            // Any IPropertyReference is accepted, declarations included, and the structural
            // comparison is left to CodeModelComparison.AreEqual.
            return (property != null) && CodeModelComparison.AreEqual(this, property);
        }
        #endregion

        #region GetHashCode
        public override int GetHashCode()
        {
            // The hash uses only Name, so Name must be set before hashing, and references with the
            // same name share a bucket.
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
                return CodeModelComparison.CompareProperties(this, other);
            }
            // Comparing with anything that is not an IPropertyReference, null included, throws
            // instead of picking an order.
            throw new NotSupportedException();
        }
        #endregion

        #region Resolve
        public IPropertyDeclaration Resolve()
        {
            // A live cached declaration is returned at once, skipping the resolution of the
            // declaring type and the scan.
            if ((this.cached != null) && this.cached.IsAlive)
                return (IPropertyDeclaration)this.cached.Target;
            // DeclaringType is expected to be an ITypeReference whose Resolve yields the
            // declaration holding the properties.
            ITypeDeclaration type = (this.DeclaringType as ITypeReference).Resolve();
            IPropertyDeclarationCollection collection = type.Properties;
            string name = this.Name;
            for (int index = 0; index < collection.Count; index++)
            {
                // Only name and property type are compared, so among several properties sharing
                // both, the first in the collection wins regardless of parameters.
                if ((name == collection[index].Name) && this.PropertyType.Equals(collection[index].PropertyType))
                {
                    this.cached = new WeakReference(collection[index]);
                    return (IPropertyDeclaration)this.cached.Target;
                }
            }
            // Nothing is cached on a miss, so each later call repeats the full search.
            return null;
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

        #region PropertyType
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
                // Created on first read so the parameters are never null; an unindexed property
                // keeps it empty.
                if (this.parameters == null)
                    this.parameters = new ParameterDeclarationCollection();
                return this.parameters;
            }
        }
        #endregion
    }
}
