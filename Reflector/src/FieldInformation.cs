/*
 * Answers display and visibility questions about a field reference. Name appends the field type
 * except for enumeration members. IsEnumerationElement detects those by the field's type being its
 * own declaring type. IsVisible checks the declaring type's visibility first, then the field's
 * own.
 */
namespace Reflector {
	using Reflector.CodeModel;
	using System;

	public class FieldInformation {
		private IFieldReference fieldReference;

		public FieldInformation(IFieldReference fieldReference) {
			this.fieldReference = fieldReference;
		}

		public string Name {
			get {
				if (!this.IsEnumerationElement) {
					return this.fieldReference.Name + " : " + this.fieldReference.FieldType.ToString();
				}
				return this.fieldReference.Name;
			}
		}

		public string NameWithDeclaringType {
			get {
				TypeInformation ti = new TypeInformation((this.fieldReference.DeclaringType as ITypeReference));
				return(ti.NameWithResolutionScope + "." + this.Name);
			}
		}

		public bool IsEnumerationElement {
			get {
				IType typeReference = this.fieldReference.FieldType;
				ITypeReference declaringType = this.fieldReference.DeclaringType as ITypeReference;
				// Enum members are typed as the enum itself, so a field whose type equals its
				// declaring type is a candidate. The resolved type declaration then confirms
				// whether it is an enumeration.
				if (typeReference.Equals(declaringType)) {
					ITypeReference tr = typeReference as ITypeReference;
					if (tr != null) {
						ITypeDeclaration td = tr.Resolve();
						TypeInformation ti = new TypeInformation(td);
						return ti.IsEnumeration;
					}
				}
				return false;
			}
		}

		public bool IsVisible(IVisibilityConfiguration visibility) {
			TypeInformation ti = new TypeInformation((this.fieldReference.DeclaringType as ITypeReference).Resolve());
			if (ti.IsVisible(visibility)) {
				IFieldDeclaration fieldDeclaration = this.fieldReference.Resolve();
				// When the field cannot be resolved, the visible declaring type alone decides and
				// the field counts as visible.
				if (fieldDeclaration == null) {
					return true;
				}

				switch (fieldDeclaration.Visibility) {
					case FieldVisibility.Public:
						return visibility.Public;
					case FieldVisibility.Assembly:
						return visibility.Assembly;
					case FieldVisibility.FamilyOrAssembly:
						return visibility.FamilyOrAssembly;
					case FieldVisibility.Family:
						return visibility.Family;
					case FieldVisibility.Private:
						return visibility.Private;
					case FieldVisibility.FamilyAndAssembly:
						return visibility.FamilyAndAssembly;
					case FieldVisibility.PrivateScope:
						return visibility.Private;
					default:
						throw new NotSupportedException();
				}
			}
			return false;
		}
	}
}
