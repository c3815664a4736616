/*
 * Answers display and visibility questions about an event reference. Each accessor property
 * resolves the event declaration afresh and then resolves the add, remove or invoke method when
 * the declaration has one. IsStatic and Visibility combine whichever accessors exist. IsVisible
 * first checks the declaring type through TypeInformation, then maps the event's combined
 * visibility to a flag in the given configuration.
 */
namespace Reflector {
	using Reflector.CodeModel;
	using System;

	public class EventInformation {
		private IEventReference eventReference;

		public EventInformation(IEventReference eventReference) {
			this.eventReference = eventReference;
		}

		public string Name {
			get { return this.eventReference.Name; }
		}

		/// <summary>
		/// Joins the declaring type's name with its resolution scope and the event name, separated
		/// by a dot.
		/// </summary>
		public string NameWithDeclaringType {
			get {
				TypeInformation ti = new TypeInformation((this.eventReference.DeclaringType as ITypeReference));
				return( ti.NameWithResolutionScope + "." + this.Name);
			}
		}

		/// <summary>
		/// True when any present accessor is static; false when no accessor exists or none is
		/// static.
		/// </summary>
		public bool IsStatic {
			get {
				bool result = false;

				if (this.AddMethod != null) {
					result |= this.AddMethod.Static;
				}
				if (this.RemoveMethod != null) {
					result |= this.RemoveMethod.Static;
				}
				if (this.InvokeMethod != null) {
					result |= this.InvokeMethod.Static;
				}
				return result;
			}
		}

		/// <summary>
		/// Returns the shared visibility when every present accessor agrees, or the visibility of
		/// the sole accessor. Any disagreement, or no accessor at all, falls back to Public. For
		/// example, a public add with a private remove and no invoke yields Public.
		/// </summary>
		public MethodVisibility Visibility {
			get {
				IMethodDeclaration add = this.AddMethod;
				IMethodDeclaration remove = this.RemoveMethod;
				IMethodDeclaration invoke = this.InvokeMethod;

				if ((add != null) && (remove != null) && (invoke != null)) {
					if ((add.Visibility == remove.Visibility) && (add.Visibility == invoke.Visibility)) {
						return add.Visibility;
					}
				} else if ((add != null) && (remove != null)) {
					if (add.Visibility == remove.Visibility) {
						return add.Visibility;
					}
				} else if ((add != null) && (invoke != null)) {
					if (add.Visibility == invoke.Visibility) {
						return add.Visibility;
					}
				} else if ((remove != null) && (invoke != null)) {
					if (remove.Visibility == invoke.Visibility) {
						return remove.Visibility;
					}
				} else {
					if (add != null) {
						return add.Visibility;
					} else if (remove != null) {
						return remove.Visibility;
					} else if (invoke != null){ 
						return invoke.Visibility;
					}
				}

				return MethodVisibility.Public;
			}
		}

		public IMethodDeclaration AddMethod {
			get {
				// The declaration is resolved on every call and not cached, so IsStatic and
				// Visibility each trigger several resolutions.
				IEventDeclaration eventDeclaration = this.eventReference.Resolve();
				if (eventDeclaration.AddMethod != null) {
					return eventDeclaration.AddMethod.Resolve();
				}
				return null;
			}
		}

		public IMethodDeclaration RemoveMethod {
			get {
				IEventDeclaration eventDeclaration = this.eventReference.Resolve();
				if (eventDeclaration.RemoveMethod != null) {
					return eventDeclaration.RemoveMethod.Resolve();
				}
				return null;
			}
		}

		public IMethodDeclaration InvokeMethod {
			get {
				IEventDeclaration eventDeclaration = this.eventReference.Resolve();
				if (eventDeclaration.InvokeMethod != null) {
					return eventDeclaration.InvokeMethod.Resolve();
				}
				return null;
			}
		}

		public bool IsVisible(IVisibilityConfiguration visibility) {
			TypeInformation ti = new TypeInformation((this.eventReference.DeclaringType as ITypeReference).Resolve());
			if (ti.IsVisible(visibility)) {
				// PrivateScope shares the Private flag, and a visibility outside these cases
				// throws NotSupportedException.
				switch (this.Visibility) {
					case MethodVisibility.Public:
						return visibility.Public;
					case MethodVisibility.Assembly:
						return visibility.Assembly;
					case MethodVisibility.FamilyOrAssembly:
						return visibility.FamilyOrAssembly;
					case MethodVisibility.Family:
						return visibility.Family;
					case MethodVisibility.PrivateScope:
					case MethodVisibility.Private:
						return visibility.Private;
					case MethodVisibility.FamilyAndAssembly:
						return visibility.FamilyAndAssembly;
					default:
						throw new NotSupportedException();
				}
			}
			// A hidden declaring type hides the event whatever its own visibility.
			return false;
		}
	}
}
