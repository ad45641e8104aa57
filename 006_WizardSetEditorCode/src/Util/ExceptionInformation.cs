/*
 * Formats an exception's type, message and stack trace into a string for display. Three static
 * flags choose which parts appear. Every flag starts false and no code here changes them, so the
 * result is one line break. The header line is added only when at least one part will follow.
 */
using System;
using System.Linq;
using System.Text;

namespace WizardSetEditor.Code.Util
{
    class ExceptionInformation
    {
        #region MemberVars
        /// <summary>
        /// The flags are static and shared by every caller.
        /// </summary>
        static bool m_showType = false;
        static bool m_showMessage = false;
        static bool m_showStrackTrace = false;
        #endregion MemberVars

        public static String GetBaseExceptionInformation(Exception e)
        {
            StringBuilder baseExceptionInformation = new StringBuilder();
            baseExceptionInformation.AppendLine();

            // Prevents a lone header when no details are enabled.
            if (m_showType || m_showMessage || m_showStrackTrace)
            {
                baseExceptionInformation.AppendLine("BaseException: ");
            }

            if (m_showType)
            {
                baseExceptionInformation.Append("Type: ");
                baseExceptionInformation.AppendLine(e.GetType().ToString());
            }

            if (m_showMessage)
            {
                baseExceptionInformation.Append("Message: ");
                baseExceptionInformation.AppendLine(e.Message);
            }

            if (m_showStrackTrace)
            {
                baseExceptionInformation.Append("StackTrace: ");
                // The stack trace is appended without a trailing line break, unlike the type and
                // message lines.
                baseExceptionInformation.Append(e.StackTrace);
            }

            return baseExceptionInformation.ToString();
        }
    }
}
