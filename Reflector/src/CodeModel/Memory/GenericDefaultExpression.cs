/*
 * Expression node that holds only the generic argument whose default value it stands for, with no
 * equality or text overrides of its own.
 */
namespace Reflector.CodeModel.Memory
{
    public class GenericDefaultExpression : Expression, IGenericDefaultExpression
    {
        #region Members
        private IGenericArgument genericArgument;
        #endregion

        #region IGenericDefaultExpression Members
        public IGenericArgument GenericArgument
        {
            get { return this.genericArgument; }
            set { this.genericArgument = value; }
        }
        #endregion
    }
}
