/*
 * Plain mutable record describing one exception-handling clause: its kind, the start and length of
 * the protected and handler ranges, a filter offset and a catch type. No setter validates its
 * value, so negative or overlapping ranges are stored as given.
 */
using System;

namespace Reflector.CodeModel.Memory
{
	public class ExceptionHandler : IExceptionHandler
	{
		private ExceptionHandlerType _handlerType;
		private int _tryOffset;
		private int _tryLength;
		private int _handlerOffset;
		private int _handlerLength;
		private int _filterOffset;
		private IType _catchType;

		public ExceptionHandlerType Type
		{
			get { return _handlerType; }
			set { _handlerType = value; }
		}

		public int TryOffset
		{
			get { return _tryOffset; }
			set { _tryOffset = value; }
		}

		public int TryLength
		{
			get { return _tryLength; }
			set { _tryLength = value; }
		}

		public int HandlerOffset
		{
			get { return _handlerOffset; }
			set { _handlerOffset = value; }
		}

		public int HandlerLength
		{
			get { return _handlerLength; }
			set { _handlerLength = value; }
		}

		/// <summary>
		/// Kept separately from the handler range; this class never checks it against Type.
		/// </summary>
		public int FilterOffset
		{
			get { return _filterOffset; }
			set { _filterOffset = value; }
		}

		public IType CatchType
		{
			get { return _catchType; }
			set { _catchType = value; }
		}
	}
}
