/*
 * Formats an exception's type, message and stack trace as text, with each part switched on by its
 * own private static flag. All three flags are declared false and no code here changes them, so
 * the result is just a line break.
 */
using System.Text;

namespace Report.Code.Util
{
    internal class ExceptionInformation
    {
        public static string GetBaseExceptionInformation(System.Exception e)
        {
            StringBuilder sb = new StringBuilder();

            // The result always begins with a line break, even when every section is switched off.
            sb.AppendLine();
            // The header is written only when at least one section will follow it.
            if (m_showType || m_showMessage || m_showStrackTrace)
            {
                sb.AppendLine("BaseException: ");
            }

            if (m_showType)
            {
                sb.Append("Type: ");
                sb.AppendLine(e.GetType().ToString());
            }
            if (m_showMessage)
            {
                sb.Append("Message: ");
                sb.AppendLine(e.Message);
            }
            if (m_showStrackTrace)
            {
                sb.Append("StackTrace: ");
                // Append is used instead of AppendLine, so the text ends directly after the stack
                // trace.
                sb.Append(e.StackTrace);
            }

            return sb.ToString();
        }
        
        private static bool m_showType = false;
        private static bool m_showMessage = false;
        private static bool m_showStrackTrace = false;
    }
}
