/*
 * Builds small code-model graphs by hand from the Memory classes and checks how they compare,
 * hash, print and bind generic arguments. The static helpers NewAssembly, Ref, Method, Array and
 * Block put together assemblies, type references, method declarations, array types and
 * one-statement blocks. Each fact builds its equal values from separate objects, so equality
 * cannot rest on reference identity. The private Manager and NameOnlyComparer let a fact steer
 * Assembly.Equals through a manager's Comparer. The last two facts declare generic types and
 * methods, then bind and resolve type and method instances against them.
 */
using System;
using Reflector.CodeModel;
using Reflector.CodeModel.Memory;
using Xunit;

namespace Reflector.Tests
{
	public class CodeModelTests
	{
		internal static Assembly NewAssembly(string name)
		{
			Assembly assembly = new Assembly();
			assembly.Name = name;
			assembly.Version = new Version(1, 0, 0, 0);
			return assembly;
		}

		/// <summary>
		/// The owner is the assembly or declaration the reference points into. The arguments become
		/// GenericArguments in order, so Ref(corlib, "G", "List", t) stands for List&lt;T&gt;.
		/// </summary>
		internal static TypeReference Ref(object owner, string ns, string name, params IType[] arguments)
		{
			TypeReference type = new TypeReference();
			type.Owner = owner;
			type.Namespace = ns;
			type.Name = name;
			type.GenericArguments.AddRange(arguments);
			return type;
		}

		internal static MethodDeclaration Method(IType declaringType, string name, IType returnType, params IType[] parameterTypes)
		{
			MethodDeclaration method = new MethodDeclaration();
			method.DeclaringType = declaringType;
			method.Name = name;
			method.ReturnType = new MethodReturnType();
			method.ReturnType.Type = returnType;
			foreach (IType parameterType in parameterTypes)
			{
				ParameterDeclaration parameter = new ParameterDeclaration();
				parameter.ParameterType = parameterType;
				method.Parameters.Add(parameter);
			}
			return method;
		}

		/// <summary>
		/// Bounds come in lower/upper pairs, one dimension per pair: Array(int32, 0, 5) has one
		/// dimension 0..5 and Array(int32, 0, 5, 0, 5) has two. An odd count makes bounds[i + 1]
		/// throw IndexOutOfRangeException.
		/// </summary>
		private static ArrayType Array(IType elementType, params int[] bounds)
		{
			ArrayType array = new ArrayType();
			array.ElementType = elementType;
			for (int i = 0; i < bounds.Length; i += 2)
			{
				ArrayDimension dimension = new ArrayDimension();
				dimension.LowerBound = bounds[i];
				dimension.UpperBound = bounds[i + 1];
				array.Dimensions.Add(dimension);
			}
			return array;
		}

		[Fact]
		public void AddInBuiltMembersAndExpressionsCompareHashAndPrintByTheirRules()
		{
			Assembly corlib = NewAssembly("mscorlib");
			MethodDeclaration first = Method(Ref(corlib, "N", "T"), "M", Ref(corlib, "System", "Void"), Ref(corlib, "System", "Int32"));
			MethodDeclaration second = Method(Ref(corlib, "N", "T"), "M", Ref(corlib, "System", "Void"), Ref(corlib, "System", "Int32"));

			// The two methods share no objects but the assembly, so these checks expect equality,
			// hashing and ordering to go by declaring type, name, return and parameter types.
			Assert.True(first.Equals(second));
			Assert.Equal(first.GetHashCode(), second.GetHashCode());
			Assert.Equal(0, first.CompareTo(second));
			// Expected form: the declaring type's name without namespace, the method name,
			// parameter types in parentheses, then " : " and the return type.
			Assert.Equal("T.M(Int32) : Void", first.ToString());

			// Assert.Equal falls back to Equals here, so two separate ContinueStatement objects
			// must count as equal.
			Assert.Equal(new ContinueStatement(), new ContinueStatement());
			Assert.Equal("__arglist", new ArgumentListExpression().ToString());
		}

		[Fact]
		public void TypeReferenceWithGenericArgumentsPrintsAndComparesThroughCodeModelComparison()
		{
			Assembly corlib = NewAssembly("mscorlib");
			TypeReference dictionary = Ref(corlib, "System.Collections.Generic", "Dictionary", Ref(corlib, "System", "String"), Ref(corlib, "System", "Int32"));

			Assert.Equal("Dictionary<String, Int32>", dictionary.ToString());
			// Expected true although the first argument differs (Int64 against String), while the
			// next line expects false for one argument instead of two: the test holds equality to
			// the argument count, not to the argument types.
			Assert.True(dictionary.Equals(Ref(corlib, "System.Collections.Generic", "Dictionary", Ref(corlib, "System", "Int64"), Ref(corlib, "System", "Int32"))));
			Assert.False(dictionary.Equals(Ref(corlib, "System.Collections.Generic", "Dictionary", Ref(corlib, "System", "String"))));
			// With owner, namespace and name alike, the reference with two arguments is expected
			// to sort after the one with one.
			Assert.True(dictionary.CompareTo(Ref(corlib, "System.Collections.Generic", "Dictionary", Ref(corlib, "System", "String"))) > 0);
			// Expected negative even though "System.Collections.Generic" is longer than
			// "System.Collections", so the namespace alone does not decide the order.
			Assert.True(dictionary.CompareTo(Ref(corlib, "System.Collections", "Hashtable")) < 0);
		}

		[Fact]
		public void ArrayTypesAreEqualOnlyWithTheSameRankAndBoundsEitherWayRound()
		{
			TypeReference int32 = Ref(NewAssembly("mscorlib"), "System", "Int32");

			Assert.True(Array(int32, 0, 5).Equals(Array(int32, 0, 5)));
			// Rank differs: one dimension against two.
			Assert.False(Array(int32, 0, 5).Equals(Array(int32, 0, 5, 0, 5)));
			// Only the lower bound differs, 0 against 1.
			Assert.False(Array(int32, 0, 5).Equals(Array(int32, 1, 5)));
			// The same pair appears in both orders on this line and the next, so Equals must tell
			// the upper bounds apart from either side.
			Assert.False(Array(int32, 0, 5).Equals(Array(int32, 0, 3)));
			Assert.False(Array(int32, 0, 3).Equals(Array(int32, 0, 5)));
			// With rank and lower bound alike, the order follows the upper bound: 3 before 5.
			Assert.True(Array(int32, 0, 3).CompareTo(Array(int32, 0, 5)) < 0);
		}

		private static BlockStatement Block()
		{
			BlockStatement block = new BlockStatement();
			((StatementCollection) block.Statements).Add(new ContinueStatement());
			return block;
		}

		[Fact]
		public void EqualNodesHashAlikeAndOptionalPartsMayBeMissing()
		{
			TypeReference int32 = Ref(NewAssembly("mscorlib"), "System", "Int32");
			// Used only as the modifier type of the OptionalModifier below; its assembly is a
			// second "mscorlib" object, not the one int32 uses.
			TypeReference isConst = Ref(NewAssembly("mscorlib"), "System", "IsConst");
			ArrayInitializerExpression left = new ArrayInitializerExpression();
			ArrayInitializerExpression right = new ArrayInitializerExpression();
			left.Expressions.Add(new LiteralExpression { Value = 1 });
			right.Expressions.Add(new LiteralExpression { Value = 1 });
			OptionalModifier optional = new OptionalModifier { ElementType = int32, Modifier = isConst };

			// HashSet<object>.Contains needs equal hash codes before it calls Equals, so each of
			// these lines checks both on separately built but equal nodes.
			Assert.Contains(right, new System.Collections.Generic.HashSet<object> { left });
			Assert.Contains(Block(), new System.Collections.Generic.HashSet<object> { Block() });
			Assert.Contains(new OptionalModifier { ElementType = int32, Modifier = isConst }, new System.Collections.Generic.HashSet<object> { optional });

			// Else is left null; the expected results make a missing Else equal to a missing Else
			// but not to a present block.
			ConditionStatement noElse = new ConditionStatement { Condition = new LiteralExpression { Value = true }, Then = Block() };
			Assert.True(noElse.Equals(new ConditionStatement { Condition = new LiteralExpression { Value = true }, Then = Block() }));
			Assert.False(noElse.Equals(new ConditionStatement { Condition = new LiteralExpression { Value = true }, Then = Block(), Else = Block() }));

			TryCatchFinallyStatement tryFinally = new TryCatchFinallyStatement { Try = Block(), Finally = Block() };
			Assert.True(tryFinally.Equals(new TryCatchFinallyStatement { Try = Block(), Finally = Block() }));
			// The same Try block with a Fault instead of a Finally must not compare equal, and
			// ToString must print only the clause that is set.
			Assert.False(tryFinally.Equals(new TryCatchFinallyStatement { Try = Block(), Fault = Block() }));
			Assert.Contains("finally", tryFinally.ToString());
			Assert.DoesNotContain("fault", tryFinally.ToString());
		}

		/// <summary>
		/// Assembly-manager double whose Comparer can be set; its events accept and drop handlers,
		/// and members the facts never call throw.
		/// </summary>
		private class Manager : IAssemblyManager
		{
			private IAssemblyComparer comparer;
			public event EventHandler AssemblyLoaded { add { } remove { } }
			public event EventHandler AssemblyUnloaded { add { } remove { } }
			public IAssembly LoadFile(string location) { throw new NotSupportedException(); }
			public void SaveFile(IAssembly value, string location) { throw new NotSupportedException(); }
			public IAssembly Load(IAssemblyReference value, string localPath) { throw new NotSupportedException(); }
			public void Unload(IAssembly value) { throw new NotSupportedException(); }
			public IAssemblyCollection Assemblies { get { throw new NotSupportedException(); } }
			public IAssemblyComparer Comparer { get { return this.comparer; } set { this.comparer = value; } }
			public IAssemblyResolver Resolver { get; set; }
			public bool Symbols { get; set; }
		}

		/// <summary>
		/// Treats two assembly references as equal on their names alone, whatever their versions.
		/// </summary>
		private class NameOnlyComparer : IAssemblyComparer
		{
			public bool Equals(IAssemblyReference left, IAssemblyReference right)
			{
				return left.Name == right.Name;
			}
		}

		[Fact]
		public void AssemblyEqualsUsesTheManagersComparerWhenOneIsSet()
		{
			Manager manager = new Manager();
			Assembly left = NewAssembly("Lib");
			// Only left has a manager, so its comparer is the one this fact expects Equals to
			// consult.
			left.AssemblyManager = manager;
			Assembly right = NewAssembly("Lib");
			right.Version = new Version(2, 0, 0, 0);

			Assert.False(left.Equals(right));
			manager.Comparer = new NameOnlyComparer();
			Assert.True(left.Equals(right));
			// Display-name form: with no culture or public key set, these print as neutral and
			// null.
			Assert.Equal("Lib, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", left.ToString());
		}

		[Fact]
		public void TypeInstanceCarriesItsArgumentsIntoMethodsAndFieldsInPlaceOfTheParameters()
		{
			Assembly corlib = NewAssembly("mscorlib");
			Module module = new Module();
			module.Assembly = corlib;
			corlib.Modules.Add(module);
			TypeDeclaration list = new TypeDeclaration();
			list.Owner = corlib;
			list.Namespace = "G";
			list.Name = "List";
			GenericParameter t = new GenericParameter();
			t.Name = "T";
			t.Owner = list;
			list.GenericArguments.Add(t);
			module.Types.Add(list);
			FieldDeclaration items = new FieldDeclaration();
			items.Name = "items";
			// One dimension of T with bounds 0..0; once T is bound it is expected to print as
			// Int32[].
			items.FieldType = Array(t, 0, 0);
			list.Fields.Add(items);
			// The return type is passed as null and set below, because it mentions U, which is
			// created only after convert exists to own it.
			MethodDeclaration convert = Method(list, "Convert", null, t);
			GenericParameter u = new GenericParameter();
			u.Name = "U";
			u.Owner = convert;
			convert.GenericArguments.Add(u);
			convert.ReturnType.Type = Ref(corlib, "G", "List", u);
			list.Methods.Add(convert);

			TypeInstanceReference instance = new TypeInstanceReference();
			// The generic type is given only as a reference by owner, namespace and name; Resolve
			// is expected to find the List declaration through corlib's module.
			instance.GenericType = Ref(corlib, "G", "List", t);
			instance.GenericArguments.Add(Ref(corlib, "System", "Int32"));
			ITypeDeclaration bound = instance.Resolve();

			Assert.Equal("Int32[]", bound.Fields[0].FieldType.ToString());
			IMethodDeclaration method = bound.Methods[0];
			Assert.Equal("Int32", method.Parameters[0].ParameterType.ToString());
			// U belongs to the method, not to the type, so binding T to Int32 must leave U as the
			// very same object.
			Assert.Same(u, ((ITypeReference)method.ReturnType.Type).GenericArguments[0]);
			Assert.Equal("List<Int32>.Convert<U>(Int32) : List<U>", method.ToString());
		}

		[Fact]
		public void MethodInstanceBindsMethodParametersThroughPointersAndReferencesAndResolvesToANamedDeclaration()
		{
			Assembly corlib = NewAssembly("mscorlib");
			MethodDeclaration swap = Method(Ref(corlib, "N", "Util"), "Swap", Ref(corlib, "System", "Void"));
			GenericParameter t = new GenericParameter();
			t.Name = "T";
			t.Owner = swap;
			swap.GenericArguments.Add(t);
			ReferenceType byRef = new ReferenceType();
			byRef.ElementType = t;
			PointerType pointer = new PointerType();
			pointer.ElementType = t;
			ParameterDeclaration first = new ParameterDeclaration();
			first.ParameterType = byRef;
			ParameterDeclaration second = new ParameterDeclaration();
			second.ParameterType = pointer;
			swap.Parameters.Add(first);
			swap.Parameters.Add(second);

			MethodInstanceReference instance = new MethodInstanceReference();
			instance.GenericMethod = swap;
			instance.DeclaringType = swap.DeclaringType;
			instance.GenericArguments.Add(Ref(corlib, "System", "Byte"));

			// Binding reaches through the ref and pointer wrappers: each bound parameter keeps its
			// wrapper kind, with Byte in place of T.
			IType boundByRef = instance.Parameters[0].ParameterType;
			IType boundPointer = instance.Parameters[1].ParameterType;
			Assert.True(boundByRef is IReferenceType && ((IReferenceType)boundByRef).ElementType.ToString() == "Byte");
			Assert.True(boundPointer is IPointerType && ((IPointerType)boundPointer).ElementType.ToString() == "Byte");
			// The declaration's own ReferenceType still holds T, so binding is expected to build
			// new types rather than change the declaration.
			Assert.Same(t, byRef.ElementType);

			// Swap's declaring type is only a reference, so Id gets a real declaration in a module
			// for Resolve to find.
			Module module = new Module();
			module.Assembly = corlib;
			corlib.Modules.Add(module);
			TypeDeclaration util = new TypeDeclaration();
			util.Owner = module;
			util.Namespace = "N";
			util.Name = "Util";
			module.Types.Add(util);
			// u is made before id because Method needs it as return and parameter type; its owner
			// is set once id exists.
			GenericParameter u = new GenericParameter();
			u.Name = "T";
			MethodDeclaration id = Method(util, "Id", u, u);
			u.Owner = id;
			id.GenericArguments.Add(u);
			util.Methods.Add(id);
			MethodInstanceReference idOfInt = new MethodInstanceReference();
			idOfInt.GenericMethod = id;
			idOfInt.DeclaringType = util;
			idOfInt.GenericArguments.Add(Ref(corlib, "System", "Int32"));

			IMethodDeclaration resolved = idOfInt.Resolve();
			Assert.Equal("Int32", resolved.Parameters[0].ParameterType.ToString());
			// Expected: the namespace-qualified declaring type, the bound argument in angle
			// brackets, then the bound parameter and return types.
			Assert.Equal("N.Util.Id<Int32>(Int32) : Int32", new MethodInformation(resolved).NameWithDeclaringType);
			Assert.EndsWith("Int32", resolved.ToString());
		}
	}
}
