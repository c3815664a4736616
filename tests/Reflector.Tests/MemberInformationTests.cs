/*
 * Builds small in-memory code models (types, fields, properties and methods owned by a shared
 * "mscorlib" assembly or a module) and checks the strings and queries that FieldInformation,
 * PropertyInformation, MethodInformation and TypeInformation derive from them. Each test assembles
 * its declarations by hand through the local Type and System helpers, wraps one in an information
 * object and asserts on one result: a display name, a numeric assignability answer, a visibility
 * check or a member list.
 */
using System.Collections;
using Reflector.CodeModel;
using Reflector.CodeModel.Memory;
using Xunit;

namespace Reflector.Tests
{
	public class MemberInformationTests
	{
		/// <summary>
		/// Serves as both the visibility and the formatter configuration. Every access level except
		/// private is shown and custom attributes are not, so a default instance hides private
		/// members and keeps declaration order; the two fields turn on private members and
		/// alphabetical sorting.
		/// </summary>
		private class Settings : IVisibilityConfiguration, IFormatterConfiguration
		{
			internal bool ShowPrivate;
			internal bool Sort;
			public bool Public { get { return true; } }
			public bool Private { get { return this.ShowPrivate; } }
			public bool Family { get { return true; } }
			public bool Assembly { get { return true; } }
			public bool FamilyAndAssembly { get { return true; } }
			public bool FamilyOrAssembly { get { return true; } }
			public bool ShowCustomAttributes { get { return false; } }
			public bool SortAlphabetically { get { return this.Sort; } }
		}

		/// <summary>
		/// Static so that every test's types share one owning assembly, which appears in no
		/// expected string because only namespaces and type names are printed.
		/// </summary>
		private static readonly Assembly Corlib = CodeModelTests.NewAssembly("mscorlib");

		/// <summary>
		/// The owner is an assembly or module for a top-level type, or another TypeDeclaration for
		/// a nested one, as the nested-visibility test uses it.
		/// </summary>
		private static TypeDeclaration Type(object owner, string ns, string name, TypeVisibility visibility)
		{
			TypeDeclaration type = new TypeDeclaration();
			type.Owner = owner;
			type.Namespace = ns;
			type.Name = name;
			type.Visibility = visibility;
			return type;
		}

		private static TypeReference System(string name)
		{
			// A reference to a System type of Corlib, used for every field, parameter and return
			// type here.
			return CodeModelTests.Ref(Corlib, "System", name);
		}

		[Fact]
		public void MembersOfABuiltTypeShowTheirDisplayNames()
		{
			// The field is linked to Shape only through its DeclaringType and is not added to
			// Shape's field list, which is enough for the display name.
			TypeDeclaration shape = Type(Corlib, "N", "Shape", TypeVisibility.Public);
			FieldDeclaration count = new FieldDeclaration();
			count.DeclaringType = shape;
			count.Name = "count";
			count.FieldType = System("Int32");
			PropertyDeclaration item = new PropertyDeclaration();
			item.Name = "Item";
			item.PropertyType = System("String");
			ParameterDeclaration index = new ParameterDeclaration();
			index.ParameterType = System("Int32");
			item.Parameters.Add(index);
			// From the expected string below, Add returns Void and takes one Int32 parameter.
			MethodDeclaration add = CodeModelTests.Method(shape, "Add", System("Void"), System("Int32"));

			// A field prints as namespace, type and name, then " : " and its type; an indexer's
			// parameter types go in square brackets before its type.
			Assert.Equal("N.Shape.count : Int32", new FieldInformation(count).NameWithDeclaringType);
			Assert.Equal("Item[Int32] : String", new PropertyInformation(item).Name);
			Assert.Equal("N.Shape.Add(Int32) : Void", new MethodInformation(add).NameWithDeclaringType);
		}

		[Fact]
		public void NestedTypeNameWithResolutionScopeJoinsEnclosingTypesWithPlus()
		{
			TypeDeclaration outer = Type(Corlib, "N", "Outer", TypeVisibility.Public);
			// Inner is a reference owned by the type Outer with Int32 as a generic argument, so
			// the name joins Outer and Inner with "+" and appends "<Int32>".
			TypeReference inner = CodeModelTests.Ref(outer, "", "Inner", System("Int32"));

			Assert.Equal("N.Outer+Inner<Int32>", new TypeInformation(inner).NameWithResolutionScope);
			// With an empty namespace, no leading dot is written.
			Assert.Equal("Outer", new TypeInformation(Type(Corlib, "", "Outer", TypeVisibility.Public)).NameWithResolutionScope);
		}

		[Fact]
		public void IsAssignableFromFollowsTheNumericRowsWithoutChaining()
		{
			// These types hang off a new Module instead of Corlib; namespace and name alone pick
			// the numeric rows.
			Module module = new Module();
			TypeInformation int32 = new TypeInformation(Type(module, "System", "Int32", TypeVisibility.Public));
			TypeInformation int64 = new TypeInformation(Type(module, "System", "Int64", TypeVisibility.Public));
			TypeInformation dbl = new TypeInformation(Type(module, "System", "Double", TypeVisibility.Public));
			TypeDeclaration character = Type(module, "System", "Char", TypeVisibility.Public);

			// Char fits Int32 but not Int64, so a target accepts only the sources listed on its
			// own row rather than following them through Int32.
			Assert.True(int32.IsAssignableFrom(character));
			Assert.False(int64.IsAssignableFrom(character));
			// UInt64 to Double is accepted, while Int64 to Int32 is refused.
			Assert.True(dbl.IsAssignableFrom(Type(module, "System", "UInt64", TypeVisibility.Public)));
			Assert.False(int32.IsAssignableFrom(Type(module, "System", "Int64", TypeVisibility.Public)));
			// A null source is accepted by Object and refused by Int32.
			Assert.False(int32.IsAssignableFrom(null));
			Assert.True(new TypeInformation(Type(module, "System", "Object", TypeVisibility.Public)).IsAssignableFrom(null));
		}

		[Fact]
		public void NestedTypeIsVisibleOnlyWhenItsEnclosingTypeIs()
		{
			TypeDeclaration outer = Type(Corlib, "N", "Outer", TypeVisibility.Private);
			TypeInformation inner = new TypeInformation(Type(outer, "", "Inner", TypeVisibility.NestedPublic));

			// Inner is NestedPublic, but its private enclosing type hides it until private members
			// are shown.
			Assert.False(inner.IsVisible(new Settings()));
			Assert.True(inner.IsVisible(new Settings { ShowPrivate = true }));
		}

		[Fact]
		public void GetMethodsDropsAccessorsOnlyWhenSorting()
		{
			TypeDeclaration shape = Type(Corlib, "N", "Shape", TypeVisibility.Public);
			MethodDeclaration getSize = CodeModelTests.Method(shape, "get_Size", System("Int32"));
			MethodDeclaration resize = CodeModelTests.Method(shape, "Resize", System("Void"));
			MethodDeclaration add = CodeModelTests.Method(shape, "Add", System("Void"));
			shape.Methods.Add(getSize);
			shape.Methods.Add(resize);
			shape.Methods.Add(add);
			PropertyDeclaration size = new PropertyDeclaration();
			size.Name = "Size";
			size.GetMethod = getSize;
			shape.Properties.Add(size);
			TypeInformation information = new TypeInformation(shape);

			// Without sorting, methods come back in declaration order with the accessor get_Size
			// kept; with sorting, the accessor of Size is dropped and the rest are ordered by
			// name, Add before Resize. The null first argument is what these calls pass.
			Assert.Equal(new object[] { getSize, resize, add }, ToArray(information.GetMethods(null, new Settings())));
			Assert.Equal(new object[] { add, resize }, ToArray(information.GetMethods(null, new Settings { Sort = true })));
		}

		[Fact]
		public void TypesFromAnAssemblyThatIsNotLoadedAreLeftUnresolved()
		{
			TypeDeclaration shape = Type(Corlib, "N", "Shape", TypeVisibility.Public);
			// The base type and the interface point at namespace "Other", where no type is
			// declared.
			shape.BaseType = CodeModelTests.Ref(Corlib, "Other", "Base");
			TypeReference drawable = CodeModelTests.Ref(Corlib, "Other", "IDrawable");
			shape.Interfaces.Add(drawable);

			// The interface reference comes back as it was stored, and looking up Draw on it
			// yields null rather than an error.
			Assert.Equal(new object[] { drawable }, ToArray(new TypeInformation(shape).GetInterfaces(new Settings(), new Settings())));
			Assert.Null(new TypeInformation(drawable).GetMethod("Draw"));
		}

		private static object[] ToArray(ICollection collection)
		{
			// Copying into an array lets Assert.Equal compare items in order against the expected
			// array.
			object[] items = new object[collection.Count];
			collection.CopyTo(items, 0);
			return items;
		}

		[Fact]
		public void NameWithParameterListLeavesOutAConstructorsReturnTypeAndEndsVarargsWithDots()
		{
			TypeDeclaration shape = Type(Corlib, "N", "Shape", TypeVisibility.Public);
			MethodDeclaration constructor = CodeModelTests.Method(shape, ".ctor", System("Void"), System("String"));
			MethodDeclaration format = CodeModelTests.Method(shape, "Format", System("Void"), System("String"));
			format.CallingConvention = MethodCallingConvention.VariableArguments;
			MethodDeclaration print = CodeModelTests.Method(shape, "Print", System("Void"));
			print.CallingConvention = MethodCallingConvention.VariableArguments;

			// A constructor's name shows no " : Void" return type.
			Assert.Equal(".ctor(String)", new MethodInformation(constructor).NameWithParameterList);
			// A variable-argument method gets "..." after its last parameter, or alone when it has
			// no parameters, as Print shows.
			Assert.Equal("Format(String, ...) : Void", new MethodInformation(format).NameWithParameterList);
			Assert.Equal("Print(...) : Void", new MethodInformation(print).NameWithParameterList);
		}
	}
}
