/*
 * Defines in-memory code model objects: two collections, expression and statement nodes, an array
 * type and an assembly. The expression and statement nodes compare structurally: Equals walks
 * their child values in order, and ToString builds C#-like text with an invariant-culture
 * StringWriter. Every collection-valued property creates its collection on first read, so its
 * getter never returns null. ArrayType equality, ordering and text, and Assembly ordering and
 * text, are delegated to CodeModelComparison. Assembly equality uses the assembly manager's
 * Comparer when one is set.
 */
namespace Reflector.CodeModel.Memory
{
	using System;
	using System.Collections;

	/// <summary>
	/// Keeps the items in an array sized exactly to Count. Add, AddRange, Insert, RemoveAt and
	/// Clear each build a new array and swap it in, so each change costs O(n). An enumerator taken
	/// before such a change keeps walking the array that was current when it was taken.
	/// </summary>
	public class ArrayDimensionCollection : IArrayDimensionCollection
	{
		public IEnumerator GetEnumerator()
		{
			return this.collection.GetEnumerator();
		}

		public int Count
		{
			get
			{
				return this.collection.Length;
			}
		}

		public void CopyTo(Array array, int index)
		{
			// Copies every element. Array.Copy throws if the destination is too small from index
			// onward, or if its element type cannot hold the items.
			Array.Copy(this.collection, 0, array, index, this.collection.Length);
		}

		public void CopyTo(IArrayDimension[] array, int index)
		{
			Array.Copy(this.collection, 0, array, index, this.collection.Length);
		}

		/// <summary>
		/// No internal locking is done, and SyncRoot is the collection itself, so callers that
		/// share it across threads must lock on it themselves.
		/// </summary>
		public bool IsSynchronized
		{
			get
			{
				return false;
			}
		}

		public object SyncRoot
		{
			get
			{
				return this;
			}
		}

		public void Clear()
		{
			// Swaps in a new empty array instead of clearing the old one, so earlier enumerators
			// still see the old items.
			this.collection = new IArrayDimension[0];
		}

		public void Add(IArrayDimension value)
		{
			int index = this.collection.Length;

			// The checked cast makes a length overflow throw OverflowException instead of wrapping
			// to a negative size.
			IArrayDimension[] newcollection = new IArrayDimension[checked(index + 1)];

			Array.Copy(this.collection, 0, newcollection, 0, index);
			
			newcollection[index] = value;

			this.collection = newcollection;			
		}

		/// <summary>
		/// Appends every item of value after the current ones. For example, 2 items plus a 3-item
		/// value gives length 5, with the new items at positions 2 to 4. The field is assigned only
		/// after CopyTo succeeds, so a failing copy leaves the collection unchanged.
		/// </summary>
		public void AddRange(ICollection value)
		{
			int index = this.collection.Length;

			IArrayDimension[] newcollection = new IArrayDimension[checked(index + value.Count)];

			Array.Copy(this.collection, 0, newcollection, 0, index);

			value.CopyTo(newcollection, index);

			this.collection = newcollection;			
		}

		public void Remove(IArrayDimension value)
		{
			// Array.IndexOf matches with Equals, so only the first equal item is removed, and a
			// value that is not present is ignored.
			int index = Array.IndexOf(this.collection, value, 0, this.collection.Length);

			if(index >= 0)
			{
				RemoveAt(index);
			}
		}

		/// <summary>
		/// Valid indexes are 0 to Count-1. For length 4 and index 1, item 0 is copied, then items 2
		/// and 3 move to positions 1 and 2. An index out of range makes the allocation or a copy
		/// throw before the field is reassigned, so the collection stays as it was.
		/// </summary>
		public void RemoveAt(int index)
		{
			IArrayDimension[] newcollection = new IArrayDimension[checked(this.collection.Length - 1)];

			Array.Copy(this.collection, 0, newcollection, 0, index);
			Array.Copy(this.collection, index + 1, newcollection, index, this.collection.Length - index - 1);

			this.collection = newcollection;			
		}

		/// <summary>
		/// Valid indexes are 0 to Count, and index == Count appends. For length 3 and index 1, item
		/// 0 is copied, the value goes at 1, and items 1 and 2 shift to 2 and 3. The two guards
		/// skip zero-length copies at either end.
		/// </summary>
		public void Insert(int index, IArrayDimension value)
		{
			IArrayDimension[] newcollection = new IArrayDimension[checked(this.collection.Length + 1)];

			if(index > 0)
			{
				Array.Copy(this.collection, 0, newcollection, 0, index);
			}

			newcollection[index] = value;

			if(this.collection.Length - index > 0)
			{
				Array.Copy(this.collection, index, newcollection, index + 1, this.collection.Length - index);
			}

			this.collection = newcollection;			
		}

		public bool Contains(IArrayDimension value)
		{
			return Array.IndexOf(this.collection, value, 0, this.collection.Length) != -1;
		}

		public int IndexOf(IArrayDimension value)
		{
			return Array.IndexOf(this.collection, value, 0, this.collection.Length);
		}

		/// <summary>
		/// Unlike the other changes, the setter writes into the current array in place, so an
		/// enumerator already walking it sees the new item.
		/// </summary>
		public IArrayDimension this[int index]
		{
			get
			{
				return this.collection[index];
			}
			set
			{
				this.collection[index] = value;
			}
		}

		/// <summary>
		/// Starts empty rather than null, and every member only ever assigns an array to it, so
		/// Length is always safe to read.
		/// </summary>
		private IArrayDimension[] collection = new IArrayDimension[0];
	}
	
	/// <summary>
	/// Represents indexing a target with an ordered list of index expressions, as in a[i, j].
	/// </summary>
	public class ArrayIndexerExpression :
		Reflector.CodeModel.Memory.Expression,
		IArrayIndexerExpression,
		IExpression
	{
		private IExpression target;
		private IExpressionCollection indices;

		public IExpression Target
		{
			get
			{
				return this.target;
			}
			set
			{
				this.target = value;
			}
		}

		public IExpressionCollection Indices
		{
			get
			{
				if(this.indices == null)
				{
					this.indices = new ExpressionCollection();
				}
				
				return this.indices;
			}
		}

		/// <summary>
		/// Two indexers are equal when the other object implements IArrayIndexerExpression, the
		/// targets are equal, and the index lists have the same length and pairwise equal items in
		/// the same order.
		/// </summary>
		public override bool Equals(object obj)
		{
			if(object.ReferenceEquals(this, obj))
			{
				return true;
			}
			
			IArrayIndexerExpression value = obj as IArrayIndexerExpression;

			if(value != null)
			{
				if(!this.Target.Equals(value.Target))
				{
					return false;
				}
				
				if(this.Indices.Count != value.Indices.Count)
				{
					return false;
				}

				for(int index = 0; index < this.Indices.Count; index++)
				{
					if(!this.Indices[index].Equals(value.Indices[index]))
					{
						return false;
					}
				}
				
				return true;
			}

			return false;
		}

		public override int GetHashCode()
		{
			// Hashes only the target. Equal indexers always have equal targets, so the hash stays
			// consistent with Equals.
			return this.Target.GetHashCode();
		}

		public override string ToString()
		{
			// With target "a" and indices "i" and "1", this writes "a[i, 1]", putting ", " only
			// between indices.
			using(System.IO.StringWriter writer = new System.IO.StringWriter(System.Globalization.CultureInfo.InvariantCulture))
			{
				writer.Write(this.Target.ToString());
				writer.Write("[");
				
				for(int index = 0; index < this.Indices.Count; index++)
				{
					if(index != 0)
					{
						writer.Write(", ");
					}
					
					writer.Write(this.Indices[index].ToString());
				}
				
				writer.Write("]");
				
				return writer.ToString();
			}
		}
	}
	
	/// <summary>
	/// Represents a brace-enclosed list of element expressions.
	/// </summary>
	public class ArrayInitializerExpression :
		Reflector.CodeModel.Memory.Expression,
		IArrayInitializerExpression,
		IExpression
	{
		private IExpressionCollection expressions;

		public IExpressionCollection Expressions
		{
			get
			{
				if(this.expressions == null)
				{
					this.expressions = new ExpressionCollection();
				}
				
				return this.expressions;
			}
		}

		/// <summary>
		/// Equal when the other object is an IArrayInitializerExpression holding the same number of
		/// expressions, equal pairwise in order.
		/// </summary>
		public override bool Equals(object obj)
		{
			if(object.ReferenceEquals(obj, this))
			{
				return true;
			}
			
			IArrayInitializerExpression value = obj as IArrayInitializerExpression;

			if(value != null)
			{				
				if(this.Expressions.Count != value.Expressions.Count)
				{
					return false;
				}

				for(int index = 0; index < this.Expressions.Count; index++)
				{
					if(!this.Expressions[index].Equals(value.Expressions[index]))
					{
						return false;
					}
				}
				
				return true;
			}

			return false;
		}

		public override int GetHashCode()
		{
			// Uses only the count. Equal initializers always have equal counts, so this agrees
			// with Equals, though every initializer of the same length shares one hash.
			return this.Expressions.Count.GetHashCode();
		}

		public override string ToString()
		{
			// Two elements "1" and "2" produce "{1, 2}", and an empty list produces "{}".
			using(System.IO.StringWriter writer = new System.IO.StringWriter(System.Globalization.CultureInfo.InvariantCulture))
			{
				writer.Write("{");
				
				for(int index = 0; index < this.Expressions.Count; index++)
				{
					if(index != 0)
					{
						writer.Write(", ");
					}
					
					writer.Write(this.Expressions[index].ToString());
				}
				
				writer.Write("}");
				
				return writer.ToString();
			}
		}
	}

	/// <summary>
	/// Describes an array by its element type and its dimension list. Comparison and text are
	/// worked out by CodeModelComparison.
	/// </summary>
	public class ArrayType :
		IArrayType,
		IType,
		IComparable
	{
		private IType elementType;
		private IArrayDimensionCollection dimensions;

		public IType ElementType
		{
			get
			{
				return this.elementType;
			}
			set
			{
				this.elementType = value;
			}
		}

		public IArrayDimensionCollection Dimensions
		{
			get
			{
				if(this.dimensions == null)
				{
					this.dimensions = new ArrayDimensionCollection();
				}
				
				return this.dimensions;
			}
		}
		
		public override int GetHashCode()
		{
			return this.ElementType.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			if(object.ReferenceEquals(this, obj))
			{
				return true;
			}
			
			// Accepts any IType, not just an IArrayType, and leaves the decision to
			// CodeModelComparison.AreEqual.
			IType value = obj as IType;
			
			return value == null ? false : CodeModelComparison.AreEqual(this, value);
		}

		public int CompareTo(object obj)
		{
			// A null or non-array argument returns -1, which ranks this array type before it.
			IArrayType value = obj as IArrayType;
			
			return value == null ? -1 : CodeModelComparison.CompareArrayTypes(this, value);
		}

		public override string ToString()
		{
			return CodeModelComparison.GetArrayTypeText(this);
		}
	}

	/// <summary>
	/// An assembly that also serves as its own reference and location. Resolve returns this
	/// instance, Context reads as null, and setting Context throws NotSupportedException.
	/// </summary>
	public class Assembly :
		IAssembly,
		IAssemblyLocation,
		IAssemblyReference,
		IComparable,
		ICustomAttributeProvider
	{
		private IAssemblyManager assemblyManager;
		private AssemblyType type;
		private string location;
		private string name;
		private Version version;
		private string culture;
		private byte[] publicKey;
		private byte[] publicKeyToken;
		private byte[] hashValue;
		private bool retargetable;
		private HashAlgorithm hashAlgorithm;
		private IMethodDeclaration entryPoint;
		private IModuleCollection modules;
		private IResourceCollection resources;
		private ICustomAttributeCollection attributes;

		public IAssembly Resolve()
		{
			return this;
		}
		
		public IModule Context
		{
			get
			{
				return null;
			}
			set
			{
				throw new NotSupportedException();
			}
		}

		public IAssemblyManager AssemblyManager
		{
			get
			{
				return this.assemblyManager;
			}
			set
			{
				if(!object.ReferenceEquals(value, this.assemblyManager))
				{
					this.assemblyManager = value;
				}
			}
		}
		
		public AssemblyType Type
		{
			get
			{
				return this.type;
			}
			set
			{
				this.type = value;
			}
		}

		public string Name
		{
			get
			{
				return this.name;
			}
			set
			{
				if(value != this.name)
				{
					this.name = value;
				}
			}
		}

		public string Culture
		{
			get
			{
				return this.culture;
			}
			set
			{
				if(value != this.culture)
				{
					this.culture = value;
				}
			}
		}

		public byte[] HashValue
		{
			get
			{
				return this.hashValue;
			}
			// The byte-array properties compare references, not contents, so a new array holding
			// the same bytes is still stored.
			set
			{
				if(value != hashValue)
				{
					this.hashValue = value;
				}
			}
		}

		public bool Retargetable
		{
			get
			{
				return this.retargetable;
			}
			set
			{
				this.retargetable = value;
			}
		}

		public byte[] PublicKey
		{
			get
			{
				return this.publicKey;
			}
			set
			{
				if(value != this.publicKey)
				{
					this.publicKey = value;
				}
			}
		}

		public byte[] PublicKeyToken
		{
			get
			{
				return this.publicKeyToken;
			}
			set
			{
				if(value != this.publicKeyToken)
				{
					this.publicKeyToken = value;
				}
			}
		}

		public Version Version
		{
			get
			{
				return this.version;
			}
			set
			{
				if(value != this.version)
				{
					this.version = value;
				}
			}
		}

		public string Location
		{
			get
			{
				return this.location;
			}
			set
			{
				if(value != this.location)
				{
					this.location = value;
				}
			}
		}

		public IMethodDeclaration EntryPoint
		{
			get
			{
				return this.entryPoint;
			}
			set
			{
				if(!object.ReferenceEquals(value, this.entryPoint))
				{
					this.entryPoint = value;
				}
			}
		}

		public HashAlgorithm HashAlgorithm
		{
			get
			{
				return this.hashAlgorithm;
			}
			set
			{
				if(value != this.hashAlgorithm)
				{
					this.hashAlgorithm = value;
				}
			}
		}

		public IResourceCollection Resources
		{
			get
			{
				if(this.resources == null)
				{
					this.resources = new ResourceCollection();
				}
				
				return this.resources;
			}
		}
		
		public IModuleCollection Modules
		{
			get
			{
				if(this.modules == null)
				{
					this.modules = new ModuleCollection();
				}
				
				return this.modules;
			}
		}
		
		public ICustomAttributeCollection Attributes
		{
			get
			{
				if(this.attributes == null)
				{
					this.attributes = new CustomAttributeCollection();
				}
				
				return this.attributes;
			}
		}
		
		/// <summary>
		/// Always reports an empty status for an in-memory assembly.
		/// </summary>
		public string Status { get { return string.Empty; } }

		public override bool Equals(object obj)
		{
			if(object.ReferenceEquals(this, obj))
			{
				return true;
			}
			
			// Any IAssemblyReference can compare equal, not only another Assembly. The comparison
			// reads AssemblyManager, so it expects a manager to be assigned first.
			IAssemblyReference value = obj as IAssemblyReference;

			if(value != null)
			{
				if(this.assemblyManager.Comparer != null)
				{
					return this.assemblyManager.Comparer.Equals(this, value);
				}

				return CodeModelComparison.AreEqual(this, value);
			}

			return false;
		}

		public override int GetHashCode()
		{
			// Hashes by name alone.
			return this.Name.GetHashCode();
		}
		
		public override string ToString()
		{
			return CodeModelComparison.GetAssemblyName(this);
		}

		public int CompareTo(object obj)
		{
			// Orders against any IAssemblyReference through CodeModelComparison. Null or any other
			// type throws ArgumentException.
			IAssemblyReference assembly = obj as IAssemblyReference;
			
			if(assembly != null)
			{
				return CodeModelComparison.CompareAssemblies(this, assembly);
			}
			
			throw new ArgumentException("Param_MustBeValidType", "assembly");
		}
	}

	/// <summary>
	/// Wraps an ArrayList, so adding, inserting and removing follow ArrayList behaviour, including
	/// shifting later items.
	/// </summary>
	public class AssemblyCollection : IAssemblyCollection
	{
		private ArrayList collection = new ArrayList(0);
		
		public IEnumerator GetEnumerator()
		{
			return this.collection.GetEnumerator();
		}
		
		public int Count
		{
			get
			{
				return this.collection.Count;
			}
		}
		
		public void CopyTo(Array array, int index)
		{
			this.collection.CopyTo(array, index);
		}

		public void CopyTo(IAssembly[] array, int index)
		{
			this.collection.CopyTo(array, index);
		}

		public bool IsSynchronized
		{
			get
			{
				return this.collection.IsSynchronized;
			}
		}

		public object SyncRoot
		{
			get
			{
				return this.collection.SyncRoot;
			}
		}

		public void Clear()
		{
			// Removes items one at a time from the end through RemoveAt, so no remaining items
			// have to shift.
			for(int index = this.collection.Count - 1; index >= 0; index--)
			{
				RemoveAt(index);
			}
		}

		public void Add(IAssembly value)
		{
			this.collection.Add(value);
		}
		
		/// <summary>
		/// Accepts any ICollection without checking element types, so a non-IAssembly item added
		/// here makes the typed indexer's cast throw InvalidCastException when it is read.
		/// </summary>
		public void AddRange(ICollection value)
		{
			this.collection.AddRange(value);
		}
		
		public void Remove(IAssembly value)
		{
			// ArrayList.Remove takes out only the first item that Equals reports as matching. For
			// Assembly items, that check goes through the assembly manager's comparer when one is
			// set.
			this.collection.Remove(value);
		}

		public void RemoveAt(int index)
		{
			this.collection.RemoveAt(index);
		}

		public void Insert(int index, IAssembly value)
		{
			this.collection.Insert(index, value);
		}

		public bool Contains(IAssembly value)
		{
			return this.collection.Contains(value);
		}
		
		public int IndexOf(IAssembly value)
		{
			return this.collection.IndexOf(value);
		}

		public IAssembly this[int index]
		{
			get
			{
				return (IAssembly) this.collection[index];
			}
			set
			{
				this.collection[index] = value;
			}
		}
	}
	
	/// <summary>
	/// Models attaching a listener expression to an event reference.
	/// </summary>
	public class AttachEventStatement :
		Reflector.CodeModel.Memory.Statement,
		IAttachEventStatement,
		IStatement
	{
		private IEventReferenceExpression eventRef;
		private IExpression listener;

		public IEventReferenceExpression Event
		{
			get
			{
				return this.eventRef;
			}
			set
			{
				this.eventRef = value;
			}
		}

		public IExpression Listener
		{
			get
			{
				return this.listener;
			}
			set
			{
				this.listener = value;
			}
		}

		/// <summary>
		/// Equal when the other object is an IAttachEventStatement with an equal event and an equal
		/// listener. The event is compared first.
		/// </summary>
		public override bool Equals(object obj)
		{
			if(object.ReferenceEquals(obj, this))
			{
				return true;
			}
			
			IAttachEventStatement value = obj as IAttachEventStatement;

			if(value != null)
			{				
				if(!this.Event.Equals(value.Event))
				{
					return false;
				}
				
				if(!this.Listener.Equals(value.Listener))
				{
					return false;
				}

				return true;
			}

			return false;
		}

		public override int GetHashCode()
		{
			// Sums the two part hashes. Equal statements have equal parts and so equal sums.
			return this.Event.GetHashCode() + this.Listener.GetHashCode();
		}
	}

	/// <summary>
	/// Has no state, so every IBaseReferenceExpression counts as equal, and all share hash 0 to
	/// match.
	/// </summary>
	public class BaseReferenceExpression :
		Reflector.CodeModel.Memory.Expression,
		IBaseReferenceExpression,
		IExpression
	{
		public override bool Equals(object obj)
		{
			if(object.ReferenceEquals(obj, this))
			{
				return true;
			}
			
			IBaseReferenceExpression value = obj as IBaseReferenceExpression;

			if(value != null)
			{
				return true;
			}

			return false;
		}

		public override int GetHashCode()
		{
			return 0;
		}

		public override string ToString()
		{
			return "base";
		}
	}

	/// <summary>
	/// Holds a left operand, a right operand and an operator, and renders as a fully parenthesised
	/// infix expression.
	/// </summary>
	public class BinaryExpression :
		Reflector.CodeModel.Memory.Expression,
		IBinaryExpression,
		IExpression
	{
		private IExpression left;
		private IExpression right;
		private BinaryOperator op;

		public IExpression Left
		{
			get
			{
				return this.left;
			}
			set
			{
				if(!object.ReferenceEquals(this.left, value))
				{
					this.left = value;
				}
			}
		}

		public IExpression Right
		{
			get
			{
				return this.right;
			}
			set
			{
				if(!object.ReferenceEquals(this.right, value))
				{
					this.right = value;
				}
			}
		}

		public BinaryOperator Operator
		{
			get
			{
				return this.op;
			}
			set
			{
				if(this.op != value)
				{
					this.op = value;
				}
			}
		}

		public override bool Equals(object obj)
		{
			if(object.ReferenceEquals(obj, this))
			{
				return true;
			}
			
			// Compares the operator first, then the left operand, then the right, so operand order
			// matters: a + b does not equal b + a.
			IBinaryExpression value = obj as IBinaryExpression;
			
			if(value != null)
			{
				if(!this.Operator.Equals(value.Operator))
				{
					return false;
				}
				
				if(!this.Left.Equals(value.Left))
				{
					return false;
				}
				
				if(!this.Right.Equals(value.Right))
				{
					return false;
				}

				return true;
			}
			
			return false;
		}

		public override int GetHashCode()
		{
			// Hashes only the operator. Equal expressions always share an operator, so this stays
			// consistent with Equals.
			return this.Operator.GetHashCode();
		}

		public override string ToString()
		{
			// Add with operands "a" and "b" produces "(a + b)". Nested expressions gain their own
			// parentheses, so the grouping stays explicit.
			using(System.IO.StringWriter writer = new System.IO.StringWriter(System.Globalization.CultureInfo.InvariantCulture))
			{
				writer.Write("(");
				writer.Write(this.Left.ToString());
				writer.Write(" ");

				switch(this.Operator)
				{
					// Identity and value comparisons both print as == and !=, so two expressions
					// that Equals keeps apart can render the same text.
					case BinaryOperator.IdentityEquality:
					case BinaryOperator.ValueEquality:
						writer.Write("==");
						break;
					case BinaryOperator.IdentityInequality:
					case BinaryOperator.ValueInequality:
						writer.Write("!=");
						break;
					case BinaryOperator.BooleanOr:
						writer.Write("||");
						break;
					case BinaryOperator.BooleanAnd:
						writer.Write("&&");
						break;
					case BinaryOperator.BitwiseOr:
						writer.Write("|");
						break;
					case BinaryOperator.BitwiseAnd:
						writer.Write("&");
						break;
					case BinaryOperator.Add:
						writer.Write("+");
						break;
					case BinaryOperator.Subtract:
						writer.Write("-");
						break;
					case BinaryOperator.Multiply:
						writer.Write("*");
						break;
					case BinaryOperator.Divide:
						writer.Write("/");
						break;
					case BinaryOperator.Modulus:
						writer.Write("%");
						break;
					case BinaryOperator.LessThan:
						writer.Write("<");
						break;
					case BinaryOperator.LessThanOrEqual:
						writer.Write("<=");
						break;
					case BinaryOperator.GreaterThan:
						writer.Write(">");
						break;
					case BinaryOperator.GreaterThanOrEqual:
						writer.Write(">=");
						break;
					default:
						// Any operator not listed above prints its enum name.
						writer.Write(this.Operator.ToString());
						break;
				}

				writer.Write(" ");
				writer.Write(this.Right.ToString());
				writer.Write(")");
				
				return writer.ToString();
			}
		}
	}

	/// <summary>
	/// A braced sequence of statements whose ToString indents each nested line by one tab.
	/// </summary>
	public class BlockStatement :
		Reflector.CodeModel.Memory.Statement,
		IBlockStatement,
		IStatement
	{
		private IStatementCollection statements;

		public IStatementCollection Statements
		{
			get
			{
				if(this.statements == null)
				{
					this.statements = new StatementCollection();
				}
				
				return this.statements;
			}
		}

		/// <summary>
		/// Equal when the other object is an IBlockStatement with the same number of statements,
		/// equal pairwise in order.
		/// </summary>
		public override bool Equals(object obj)
		{
			if(object.ReferenceEquals(obj, this))
			{
				return true;
			}
			
			IBlockStatement value = obj as IBlockStatement;

			if(value != null)
			{				
				if(this.Statements.Count != value.Statements.Count)
				{
					return false;
				}

				for(int index = 0; index < this.Statements.Count; index++)
				{
					if(!this.Statements[index].Equals(value.Statements[index]))
					{
						return false;
					}
				}

				return true;
			}

			return false;
		}

		public override int GetHashCode()
		{
			return this.Statements.Count.GetHashCode();
		}

		public override string ToString()
		{
			using(System.IO.StringWriter writer = new System.IO.StringWriter(System.Globalization.CultureInfo.InvariantCulture))
			{
				writer.WriteLine("{");
				
				// Each statement's text is split into lines and re-indented, so nested blocks gain
				// one tab per level. A block holding only a break renders as "{", a tab and
				// "break;", then "}", each on its own line.
				foreach(IStatement statement in this.Statements)
				{
					// A null entry is written as a placeholder line instead of being dereferenced.
					if(statement == null)
					{
						writer.Write("\tNull Statement Reference Found");
						writer.WriteLine();
					}
					else
					{
						using(System.IO.StringReader reader = new System.IO.StringReader(statement.ToString()))
						{
							// Reads until Peek reports the end, so a statement's trailing newline
							// does not add an empty indented line.
							while(reader.Peek() != -1)
							{
								writer.WriteLine("\t" + reader.ReadLine());
							}
						}
					}
				}
				
				writer.Write("}");
				writer.WriteLine();
				
				return writer.ToString();
			}
		}
	}

	/// <summary>
	/// Has no state, so every IBreakStatement counts as equal, with hash 0 to match.
	/// </summary>
	public class BreakStatement :
		Reflector.CodeModel.Memory.Statement,
		IBreakStatement,
		IStatement
	{
		public override bool Equals(object obj)
		{
			if(object.ReferenceEquals(obj, this))
			{
				return true;
			}
			
			IBreakStatement value = obj as IBreakStatement;

			if(value != null)
			{
				return true;
			}

			return false;
		}

		public override int GetHashCode()
		{
			return 0;
		}

		public override string ToString()
		{
			// No culture is given here because the output is fixed text. Like other statements, it
			// ends with a newline so blocks can split it into lines.
			using(System.IO.StringWriter writer = new System.IO.StringWriter())
			{
				writer.Write("break;");
				writer.WriteLine();

				return writer.ToString();
			}
		}
	}
}
