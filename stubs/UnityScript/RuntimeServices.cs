// Stand-in for the Boo runtime (Boo.Lang.Runtime): the RuntimeServices members compiled UnityScript calls.
using System;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static bool EqualityOperator(object lhs, object rhs)
		{
			if (lhs == rhs)
			{
				return true;
			}
			if (lhs == null)
			{
				return rhs.Equals(lhs);
			}
			if (rhs == null)
			{
				return lhs.Equals(rhs);
			}
			if (IsNumeric(lhs) && IsNumeric(rhs))
			{
				return Convert.ToDecimal(lhs) == Convert.ToDecimal(rhs);
			}
			return lhs.Equals(rhs) || rhs.Equals(lhs);
		}

		private static bool IsNumeric(object o)
		{
			TypeCode code = Type.GetTypeCode(o.GetType());
			return code >= TypeCode.SByte && code <= TypeCode.Decimal;
		}

		public static object Coerce(object value, Type toType)
		{
			if (value == null || toType.IsInstanceOfType(value))
			{
				return value;
			}
			if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(toType))
			{
				return Convert.ChangeType(value, toType);
			}
			return value;
		}

		public static string op_Addition(string lhs, string rhs)
		{
			return lhs + rhs;
		}

		public static string op_Addition(string lhs, object rhs)
		{
			return lhs + rhs;
		}

		public static int UnboxInt32(object value)
		{
			return Convert.ToInt32(value);
		}

		public static float UnboxSingle(object value)
		{
			return Convert.ToSingle(value);
		}
	}
}
