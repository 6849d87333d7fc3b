// Stand-in for the Boo runtime (Boo.Lang.Runtime), which scripts compiled from UnityScript call to
// set members by name and to compare values.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>
		/// Sets the field, or else the property, that bears this name.
		/// </summary>
		public static object SetProperty(object target, string name, object value)
		{
			System.Reflection.FieldInfo field = target.GetType().GetField(name);
			if (field != null)
				field.SetValue(target, value);
			else
				target.GetType().GetProperty(name).SetValue(target, value);
			return value;
		}

		public static bool EqualityOperator(object lhs, object rhs)
		{
			return object.Equals(lhs, rhs);
		}
	}
}
