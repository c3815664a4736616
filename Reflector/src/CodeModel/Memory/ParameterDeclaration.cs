/*
 * Holds one parameter's type, name, optional default value expression and lazily created custom
 * attributes. Resolve returns the object itself, since a declaration needs no lookup to reach its
 * full form.
 */
using System;

namespace Reflector.CodeModel.Memory
{
	public class ParameterDeclaration : IParameterDeclaration
	{
		public IParameterDeclaration Resolve()
		{
			// Returning this lets code written against references call Resolve on a declaration
			// without a special case.
			return this;
		}

		#region Type
		private IType parameterType;
		public IType ParameterType
		{
			get { return this.parameterType; }
			set { if (this.parameterType != value) { this.parameterType = value; } }
		}
		#endregion

		#region Name
		private string name;
		public string Name
		{
			get { return this.name; }
			set { if (this.name != value) { this.name = value; } }
		}
		#endregion

		#region DefaultValue
		private IExpression defaultValue;
		public IExpression DefaultValue
		{
			get { return this.defaultValue; }
			set { if (this.defaultValue != value) { this.defaultValue = value; } }
		}
		#endregion

		#region Attributes
		private CustomAttributeCollection attributes;
		public ICustomAttributeCollection Attributes
		{
			get
			{
                // The attribute collection is created on first read, so Attributes never returns
                // null and unused parameters allocate nothing.
                if (this.attributes == null)
                    this.attributes = new CustomAttributeCollection();
                return this.attributes;
			}
		}
		#endregion
	}
}
