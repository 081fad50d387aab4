/*
 * Holds a read-only name and object value whose ToString gives "[name, value]". A null value
 * prints as "[name, ]", and a default instance also has a null name, which StringBuilder appends
 * as nothing, giving "[, ]".
 */
using System.Linq;
using System.Text;

namespace SOLRELIO
{
    public struct NameValuePair
    {
        #region Declarations

        private string _name;
        private object _value;

        public string Name
        {
            get { return _name; }
        }

        public object Value
        {
            get { return _value; }
        }

        #endregion

        #region Constructeur

        public NameValuePair(string name, object value)
        {
            _name = name;
            _value = value;
        }

        #endregion

        #region Property Overrides

        public override string ToString()
        {
            StringBuilder sbResult = new StringBuilder();
            sbResult.Append('[').Append(_name).Append(", ");
            if (_value != null)
                sbResult.Append(_value.ToString());
            sbResult.Append(']');
            return sbResult.ToString();
        }

        #endregion
    }
}
