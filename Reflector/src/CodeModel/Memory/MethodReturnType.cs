/*
 * Holds a method's return type together with the custom attributes placed on the return value,
 * creating the attribute collection on first read.
 */
using System;
using Reflector.Text;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Reflector.CodeModel.Memory
{
	/// <summary>
	/// The ReturnType getters of the bound-method classes build a fresh one of these on every read.
	/// </summary>
	public class MethodReturnType : IMethodReturnType, ICustomAttributeProvider
	{
		private IType type;
		private ICustomAttributeCollection attributes;

		public IType Type
		{
			get { return this.type; }
			set
			{
				if (!object.ReferenceEquals(this.type, value))
					this.type = value;
			}
		}

		#region ICustomAttributeProvider Members
		public ICustomAttributeCollection Attributes
		{
			get
			{
				if (this.attributes == null)
				{
					this.attributes = new CustomAttributeCollection();
				}
				return this.attributes;
			}
		}
		#endregion
	}
}
