/*
 * Answers display and visibility questions about a property reference. Name renders indexer
 * parameter types in brackets before the property type. GetMethod and SetMethod resolve the
 * accessors each time they are read, and IsStatic and Visibility combine those accessors.
 * IsVisible checks the declaring type first, then the combined accessor visibility.
 */
namespace Reflector
{
	using Reflector.CodeModel;
	using System;

	public class PropertyInformation
	{
		private IPropertyReference propertyReference;

		public PropertyInformation(IPropertyReference propertyReference)
		{
			this.propertyReference = propertyReference;
		}

		public string Name
		{
			get
			{
				IParameterDeclarationCollection parameters = this.propertyReference.Parameters;
				// An indexer Item with one parameter of type A and property type B renders as
				// "Item[A] : B"; a plain property P of type B renders as "P : B".
				if (parameters.Count > 0)
				{
					System.IO.StringWriter writer = new System.IO.StringWriter(System.Globalization.CultureInfo.InvariantCulture);
					for (int i = 0; i < parameters.Count; i++)
					{
						if (i != 0)
						{
							writer.Write(", ");
						}
						writer.Write(parameters[i].ParameterType.ToString());
					}
					return this.propertyReference.Name + "[" + writer.ToString() + "] : " + this.propertyReference.PropertyType.ToString();
				}
				return this.propertyReference.Name + " : " + this.propertyReference.PropertyType.ToString();
			}
		}

		public string NameWithDeclaringType
		{
			get
			{
				TypeInformation ti = new TypeInformation(this.propertyReference.DeclaringType as ITypeReference);
				return ti.NameWithResolutionScope + "." + this.Name;
			}
		}

		public IMethodDeclaration SetMethod
		{
			get
			{
				IPropertyDeclaration propertyDeclaration = this.propertyReference.Resolve();
				if (propertyDeclaration.SetMethod != null)
				{
					return propertyDeclaration.SetMethod.Resolve();
				}
				return null;
			}
		}

		public IMethodDeclaration GetMethod
		{
			get
			{
				IPropertyDeclaration propertyDeclaration = this.propertyReference.Resolve();
				if (propertyDeclaration.GetMethod != null)
				{
					return propertyDeclaration.GetMethod.Resolve();
				}
				return null;
			}
		}

		public bool IsStatic
		{
			get
			{
				// Static when either present accessor is static; false when neither accessor
				// exists.
				IMethodDeclaration setMethod = this.SetMethod;
				IMethodDeclaration getMethod = this.GetMethod;
				bool result = false;
				result |= ((setMethod != null) && setMethod.Static);
				result |= ((getMethod != null) && getMethod.Static);
				return result;
			}
		}

		public MethodVisibility Visibility
		{
			get
			{
				IMethodDeclaration setMethod = this.SetMethod;
				IMethodDeclaration getMethod = this.GetMethod;

				// Matching getter and setter visibilities, or a sole accessor, give the result;
				// differing visibilities or no accessors leave Public. A public getter with a
				// private setter therefore reports Public.
				MethodVisibility result = MethodVisibility.Public;
				if ((setMethod != null) && (getMethod != null))
				{
					if (setMethod.Visibility == getMethod.Visibility)
					{
						result = setMethod.Visibility;
					}
				}
				else
				{
					if (setMethod != null)
					{
						result = setMethod.Visibility;
					}
					else if (getMethod != null)
					{
						result = getMethod.Visibility;
					}
				}
				return result;
			}
		}

		public bool IsVisible(IVisibilityConfiguration visibility)
		{
			// Here the declaring type is passed unresolved, unlike the event, field and method
			// variants, which resolve it first.
			TypeInformation ti = new TypeInformation((this.propertyReference.DeclaringType as ITypeReference));
			if (ti.IsVisible(visibility))
			{
				switch (this.Visibility)
				{
					case MethodVisibility.Public:
						return visibility.Public;
					case MethodVisibility.Assembly:
						return visibility.Assembly;
					case MethodVisibility.FamilyOrAssembly:
						return visibility.FamilyOrAssembly;
					case MethodVisibility.Family:
						return visibility.Family;
					// Private and PrivateScope both map to the Private flag, and any other
					// unlisted value throws NotSupportedException.
					case MethodVisibility.Private:
					case MethodVisibility.PrivateScope:
						return visibility.Private;
					case MethodVisibility.FamilyAndAssembly:
						return visibility.FamilyAndAssembly;
					default:
						throw new NotSupportedException();
				}
			}
			return false;
		}
	}
}
