// Stand-in for the Visual Basic runtime (Microsoft.VisualBasic.dll), which Debian's Mono does not ship.
// Only the members that the program calls, each doing what Visual Basic does where the program relies on it.
using System;
using System.Globalization;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace Microsoft.VisualBasic
{
    public enum CompareMethod { Binary = 0, Text = 1 }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class HideModuleNameAttribute : Attribute { }

    public static class Strings
    {
        public static string Replace(string Expression, string Find, string Replacement)
        {
            return string.IsNullOrEmpty(Expression) ? null : Expression.Replace(Find, Replacement);
        }

        public static string Mid(string str, int Start, int Length)
        {
            if (Start < 1) throw new ArgumentException("Start");
            if (str == null || Start > str.Length) return str == null ? null : "";
            return str.Substring(Start - 1, Math.Min(Length, str.Length - Start + 1));
        }

        public static int InStr(string String1, string String2, CompareMethod Compare)
        {
            if (string.IsNullOrEmpty(String1)) return 0;
            if (string.IsNullOrEmpty(String2)) return 1;
            return String1.IndexOf(String2, Compare == CompareMethod.Text ? StringComparison.CurrentCultureIgnoreCase : StringComparison.Ordinal) + 1;
        }
    }

    public static class Interaction
    {
        public static object IIf(bool Expression, object TruePart, object FalsePart)
        {
            return Expression ? TruePart : FalsePart;
        }
    }

    public static class Information
    {
        public static bool IsNothing(object Expression)
        {
            return Expression == null;
        }
    }

    public static class DateAndTime
    {
        public static DateTime Now { get { return DateTime.Now; } }
        public static int Year(DateTime DateValue) { return DateValue.Year; }
        public static int Month(DateTime DateValue) { return DateValue.Month; }
    }
}

namespace Microsoft.VisualBasic.CompilerServices
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class StandardModuleAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class DesignerGeneratedAttribute : Attribute { }

    public static class Conversions
    {
        public static string ToString(object Value)
        {
            return Value == null ? null : Convert.ToString(Value, CultureInfo.CurrentCulture);
        }

        public static double ToDouble(string Value)
        {
            if (Value == null) return 0;
            return double.Parse(Value, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture);
        }
    }

    public static class Operators
    {
        // Nothing and DBNull concatenate as "".
        public static object ConcatenateObject(object Left, object Right)
        {
            return Tekst(Left) + Tekst(Right);
        }

        private static string Tekst(object Value)
        {
            return Value == null || Value is DBNull ? "" : Conversions.ToString(Value);
        }

        public static int CompareString(string Left, string Right, bool TextCompare)
        {
            int Wynik = TextCompare ? string.Compare(Left ?? "", Right ?? "", StringComparison.CurrentCultureIgnoreCase) : string.CompareOrdinal(Left ?? "", Right ?? "");
            return Math.Sign(Wynik);
        }

        // Nothing compares as the default value of the other side's type: Nothing = False is True.
        public static bool ConditionalCompareObjectEqual(object Left, object Right, bool TextCompare)
        {
            if (Left == null && Right == null) return true;
            Left = Left ?? Domyslna(Right);
            Right = Right ?? Domyslna(Left);
            if (Left is string || Right is string) return CompareString(Conversions.ToString(Left), Conversions.ToString(Right), TextCompare) == 0;
            return Equals(Left, Right);
        }

        private static object Domyslna(object Wzor)
        {
            return Wzor is string ? "" : Activator.CreateInstance(Wzor.GetType());
        }
    }

    // Late binding by reflection; the invoked member's own exception is thrown, as Visual Basic does.
    public static class NewLateBinding
    {
        public static object LateGet(object Instance, Type Type, string MemberName, object[] Arguments, string[] ArgumentNames, Type[] TypeArguments, bool[] CopyBack)
        {
            try
            {
                return (Type ?? Instance.GetType()).InvokeMember(MemberName, BindingFlags.InvokeMethod | BindingFlags.GetProperty | BindingFlags.GetField | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.IgnoreCase, null, Instance, Arguments);
            }
            catch (TargetInvocationException ex)
            {
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }

        public static void LateCall(object Instance, Type Type, string MemberName, object[] Arguments, string[] ArgumentNames, Type[] TypeArguments, bool[] CopyBack, bool IgnoreReturn)
        {
            LateGet(Instance, Type, MemberName, Arguments, ArgumentNames, TypeArguments, CopyBack);
        }
    }

    // The program reads no Err object: setting and clearing the error need do nothing else.
    public static class ProjectData
    {
        public static void SetProjectError(Exception ex) { }
        public static void ClearProjectError() { }

        public static void EndApp()
        {
            Environment.Exit(0);
        }
    }
}
