/*
 * Represents a method declaration as an in-memory object whose Resolve returns the object itself.
 * Simple properties store values directly, and the four collection properties build empty
 * collections on first read. Visibility and eight boolean attributes share one packed integer.
 * Equality, ordering and the text form are delegated to CodeModelComparison, while the hash uses
 * the name alone.
 */
using System;

namespace Reflector.CodeModel.Memory
{
    public class MethodDeclaration : IMethodDeclaration, IComparable
    {
        /// <summary>
        /// A declaration reports no generic method: the getter yields null, and any assignment
        /// throws NotSupportedException.
        /// </summary>
        public IMethodReference GenericMethod
        {
            get { return null; }
            set { throw new NotSupportedException(); }
        }

        private ITypeCollection m_genericArguments;
        public ITypeCollection GenericArguments
        {
            get
            {
                if (m_genericArguments == null)
                {
                    m_genericArguments = new TypeCollection();
                }
                return m_genericArguments;
            }
        }

        /// <summary>
        /// No lookup is needed, since the object already is the declaration.
        /// </summary>
        public IMethodDeclaration Resolve()
        {
            return this;
        }

        private IMethodReferenceCollection m_overrides;
        public IMethodReferenceCollection Overrides
        {
            get
            {
                if (m_overrides == null)
                {
                    m_overrides = new MethodReferenceCollection();
                }
                return m_overrides;
            }
        }

        /// <summary>
        /// Typed as object, so any body representation is accepted without checks.
        /// </summary>
        private object m_body;
        public object Body
        {
            get { return m_body; }
            set { m_body = value; }
        }

        private IType m_declaringType;
        public IType DeclaringType
        {
            get { return m_declaringType; }
            set { m_declaringType = value; }
        }

        private IMethodReturnType m_returnType;
        public IMethodReturnType ReturnType
        {
            get { return m_returnType; }
            set { m_returnType = value; }
        }

        /// <summary>
        /// Callers add parameters to the returned collection; reading the property on a fresh
        /// declaration allocates that collection.
        /// </summary>
        private IParameterDeclarationCollection m_parameters;
        public IParameterDeclarationCollection Parameters
        {
            get
            {
                if (m_parameters == null)
                {
                    m_parameters = new ParameterDeclarationCollection();
                }
                return m_parameters;
            }
        }

        private string m_name;
        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        private MethodCallingConvention m_callingConvention;
        public MethodCallingConvention CallingConvention
        {
            get { return m_callingConvention; }
            set { m_callingConvention = value; }
        }

        private bool m_hasThis;
        public bool HasThis
        {
            get { return m_hasThis; }
            set { m_hasThis = value; }
        }

        private bool m_explicitThis;
        public bool ExplicitThis
        {
            get { return m_explicitThis; }
            set { m_explicitThis = value; }
        }

        /// <summary>
        /// Bit layout: the low three bits (mask 0x0007) hold Visibility. Single bits 0x0010,
        /// 0x0020, 0x0040, 0x0080, 0x0100, 0x0400, 0x0800 and 0x1000 hold Static, Final, Virtual,
        /// HideBySignature, NewSlot, Abstract, SpecialName and RuntimeSpecialName, in that order.
        /// Each setter clears its own bits and ORs in the new value, leaving the other bits
        /// untouched.
        /// </summary>
        private int m_flags;
        public MethodVisibility Visibility
        {
            get { return (MethodVisibility)(m_flags & 0x0007); }
            // Only the low three bits of the enum value are kept. Example: with flags 0x0050
            // (Static and Virtual), setting visibility 5 gives (0x0050 & ~0x0007) | 5 = 0x0055,
            // and Static and Virtual still read true.
            set { m_flags = (m_flags & ~0x0007) | ((int)value & 0x0007); }
        }

        public bool Static
        {
            get { return (m_flags & 0x0010) != 0; }
            set { m_flags = (m_flags & ~0x0010) | (value ? 0x0010 : 0); }
        }

        public bool Final
        {
            get { return (m_flags & 0x0020) != 0; }
            set { m_flags = (m_flags & ~0x0020) | (value ? 0x0020 : 0); }
        }

        public bool Virtual
        {
            get { return (m_flags & 0x0040) != 0; }
            set { m_flags = (m_flags & ~0x0040) | (value ? 0x0040 : 0); }
        }

        public bool HideBySignature
        {
            get { return (m_flags & 0x0080) != 0; }
            set { m_flags = (m_flags & ~0x0080) | (value ? 0x0080 : 0); }
        }

        public bool NewSlot
        {
            get { return (m_flags & 0x0100) != 0; }
            set { m_flags = (m_flags & ~0x0100) | (value ? 0x0100 : 0); }
        }

        public bool Abstract
        {
            get { return (m_flags & 0x0400) != 0; }
            set { m_flags = (m_flags & ~0x0400) | (value ? 0x0400 : 0); }
        }

        public bool SpecialName
        {
            get { return (m_flags & 0x0800) != 0; }
            set { m_flags = (m_flags & ~0x0800) | (value ? 0x0800 : 0); }
        }

        public bool RuntimeSpecialName
        {
            get { return (m_flags & 0x1000) != 0; }
            set { m_flags = (m_flags & ~0x1000) | (value ? 0x1000 : 0); }
        }

        private ICustomAttributeCollection m_attributes;
        public ICustomAttributeCollection Attributes
        {
            get
            {
                if (m_attributes == null)
                {
                    m_attributes = new CustomAttributeCollection();
                }
                return m_attributes;
            }
        }

        private string m_documentation;
        public string Documentation
        {
            get { return m_documentation; }
            set { m_documentation = value; }
        }

        public override bool Equals(object obj)
        {
            // Compares against any IMethodReference, not only declarations. The matching rules are
            // those of CodeModelComparison.AreEqual.
            if (this == obj) return true;
            IMethodReference other = obj as IMethodReference;
            return other != null && CodeModelComparison.AreEqual(this, other);
        }

        /// <summary>
        /// Hashes on Name alone, so Name must be set before the declaration goes into a hash-based
        /// collection.
        /// </summary>
        public override int GetHashCode()
        {
            return this.Name.GetHashCode();
        }

        public override string ToString()
        {
            return CodeModelComparison.GetMethodText(this);
        }

        /// <summary>
        /// Returns 0 for the same object without consulting CodeModelComparison. Anything that is
        /// not an IMethodReference, including null, throws NotSupportedException.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj == this) return 0;
            IMethodReference other = obj as IMethodReference;
            if (other != null)
            {
                return CodeModelComparison.CompareMethods(this, other);
            }
            throw new NotSupportedException();
        }
    }
}
