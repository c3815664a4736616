/*
 * Models a statement that detaches a listener expression from an event reference, with equality by
 * value over both parts.
 */
namespace Reflector.CodeModel.Memory
{
	using System;

	public class RemoveEventStatement :
		Statement,
		IRemoveEventStatement
	{
		private IEventReferenceExpression eventRef;
		public IEventReferenceExpression Event
		{
			get { return this.eventRef; }
			set { this.eventRef = value; }
		}

		private IExpression listener;
		public IExpression Listener
		{
			get { return this.listener; }
			set { this.listener = value; }
		}

		/// <summary>
		/// Any IRemoveEventStatement with an equal Event and Listener matches. Both properties must
		/// be set on this instance, since Equals is called on each.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (object.ReferenceEquals(this, obj)) return true;

			IRemoveEventStatement statement = obj as IRemoveEventStatement;
			if (statement != null)
			{
				if (!this.Event.Equals(statement.Event)) return false;
				if (!this.Listener.Equals(statement.Listener)) return false;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Adds the two parts' hash codes, so statements that are equal on both parts hash alike as
		/// long as each part's hash agrees with its own Equals.
		/// </summary>
		public override int GetHashCode()
		{
			return this.Event.GetHashCode() + this.Listener.GetHashCode();
		}
	}
}
