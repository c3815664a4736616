/*
 * Models a namespace as a name plus a lazily created collection of type declarations. Equality
 * needs the same name and the same types in the same order, while the hash comes from the name
 * alone.
 */
using System;

namespace Reflector.CodeModel.Memory
{
    public class Namespace : INamespace
    {
        #region Name
        private string name;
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
        #endregion

        #region Types
        private TypeDeclarationCollection types;
        public ITypeDeclarationCollection Types
        {
            get
            {
                // The collection is created on first read, so this property never returns null and
                // reading it, even from Equals, allocates one if none exists yet.
                if (this.types == null)
                    this.types = new TypeDeclarationCollection();
                return this.types;
            }
        }
        #endregion

        #region Equals
        public override bool Equals(object obj)
        {
            if (object.ReferenceEquals(this, obj)) return true;
            INamespace other = obj as INamespace;
            if (other != null)
            {
                // Name must be set before comparing, since it is the receiver of this call.
                if (!this.Name.Equals(other.Name))
                    return false;
                if (this.Types.Count != other.Types.Count)
                    return false;
                // Types are matched pairwise by position, so the same types in a different order
                // make the namespaces unequal.
                for (int index = 0; index < this.Types.Count; index++)
                {
                    if (!this.Types[index].Equals(other.Types[index]))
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
            // Namespaces with the same name hash alike whatever their types, which stays
            // consistent with Equals because equal namespaces always share a name.
            return this.Name.GetHashCode();
        }
        #endregion

        #region ToString
        public override string ToString()
        {
            // Reads the field directly, so an unnamed namespace yields null here.
            return this.name;
        }
        #endregion
    }
}
